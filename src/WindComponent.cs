/*
 * Pushes the rigidbody of each collider that entered this trigger with a constant Force every
 * physics step, but admits new colliders only during a random 4.3–6.1 second window after each
 * enable; colliders already inside keep being pushed until they exit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class WindComponent : MonoBehaviour {
	public Vector2 Force = Vector2.zero;
	private List<Collider> objects = new List<Collider>();
	private int TurnedOff;
	void OnEnable()
	{
		TurnedOff = 0;
		StartCoroutine(FlipOff());
	}

	IEnumerator FlipOff()
	{
		yield return new WaitForSeconds(Random.Range(4.3f,6.1f));
		TurnedOff = 1;
	}
	void FixedUpdate()
	{
		for (int i=0; i<objects.Count; i++)
		{
			// A collider destroyed inside the zone, or one with no rigidbody, is passed over.
			if (objects[i] == null || objects[i].attachedRigidbody == null) continue;
			Rigidbody body = objects[i].attachedRigidbody;
			// Force is a Vector2, converted to a Vector3 with z = 0.
			body.AddForce(Force);
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(TurnedOff == 0)
		{
			objects.Add(other);
		}
	}

	void OnTriggerExit(Collider other)
	{
		objects.Remove(other);
	}
}
