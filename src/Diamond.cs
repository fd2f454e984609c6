using UnityEngine;

/// <summary>
/// On each diamond tagged "Diamond": a hoop that reaches it collects it for this level.
/// </summary>
public class Diamond : MonoBehaviour {

	void OnTriggerEnter(Collider hoop){
		GameManager.DiamondsGotThisLevel++;
		Destroy(gameObject);
	}
}
