using UnityEngine;

/// <summary>
/// On the front trigger of the character ring: the character whose collider enters it last is the
/// nearest, and MoveCam snaps the ring to it by name.
/// </summary>
public class HowsHitMeChar : MonoBehaviour {
	public static string WhosNearest;

	void OnTriggerEnter(Collider character){
		WhosNearest = character.gameObject.name;
	}
}
