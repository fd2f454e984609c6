/*
 * When a collider enters this trigger, sets the camera's MoveCamChar glide target to this object's
 * x, keeping the camera's own y and z.
 */
using UnityEngine;

public class WhichLNum : MonoBehaviour {
	
		public Vector3 TransPos;
		public GameObject TheCam;

	void OnTriggerEnter(Collider thing)
	{

		TransPos = new Vector3(transform.position.x, TheCam.transform.position.y, TheCam.transform.position.z);
	
		TheCam.GetComponent<MoveCamChar>().closestObject = TransPos;
		
	}
	
}
