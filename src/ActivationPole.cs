using UnityEngine;

/// <summary>
/// On each pole tagged "ActivationPole": the first hoop that lands over it raises
/// GameManager.PolesActivated, once for this pole.
/// </summary>
public class ActivationPole : MonoBehaviour {
	public bool Activated;

	void OnTriggerEnter(Collider hoop){
		if(!Activated){
			Activated = true;
			GameManager.PolesActivated++;
		}
	}
}
