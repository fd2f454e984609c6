/*
 * Runs the same endless scale pulse as GrowGacha without any Button check: ChangeSize inverts Grow
 * every HowFast seconds, and Update eases localScale toward targetScale or StartScale to match.
 */
using UnityEngine;

public class GrowTut : MonoBehaviour
{
	public Vector3 targetScale;
	public Vector3 StartScale;
	public float speed = 2;
	public bool Grow = true;
	public float HowFast = 0.6f;
	void Start ()
	{
		InvokeRepeating("ChangeSize",  HowFast, HowFast);
	}

	void Update()
	{
		if(Grow)
		{
			transform.localScale = Vector3.Lerp (transform.localScale, targetScale, speed * Time.deltaTime);
		}

		if(Grow == false)
		{
			transform.localScale = Vector3.Lerp (transform.localScale, StartScale, speed * Time.deltaTime);
		}
	}

	void ChangeSize()
	{
		if(Grow == true)
		{
			Grow = false;
		}

		else if(Grow == false)
		{
			Grow = true;
		}
	}
}
