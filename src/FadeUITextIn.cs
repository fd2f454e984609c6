/*
 * Fades sprite's alpha from minimum to maximum over duration seconds from each enable, optionally
 * drifting it along its local back axis.
 */
using UnityEngine;
using UnityEngine.UI;
public class FadeUITextIn : MonoBehaviour
{
	public float minimum = 0;
	public float maximum = 1;
	public float duration = 5.0f;

	private float startTime;

	public Text sprite;

	public bool Movingup;
	public float speed = 3;
	void OnEnable()
	{
		startTime = Time.time;
	}

	void Update()
	{
		if(Movingup == true)
		{
			transform.Translate(-Vector3.forward*speed*Time.deltaTime);	
		}
		// SmoothStep clamps t, so alpha holds at maximum once duration has passed.
		float t = (Time.time - startTime) / duration;
		sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, (Mathf.SmoothStep(minimum, maximum, t)));
	}
}
