/*
 * Pulses a button's scale between targetScale and StartScale, flipping direction every HowFast
 * seconds, while the Button on this object is interactable; otherwise the scale is held at one.
 */
using UnityEngine;
using UnityEngine.UI;
public class GrowGacha : MonoBehaviour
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
		
		if(gameObject.GetComponent<Button>().interactable == true)
		{
			if(Grow)
			{
				// Lerp by speed*deltaTime closes a fixed fraction of the remaining gap each frame,
				// e.g. 2*0.016 ≈ 0.03 at 60 fps, so the scale eases toward the target without
				// snapping to it.
				transform.localScale = Vector3.Lerp (transform.localScale, targetScale, speed * Time.deltaTime);
			}

			if(Grow == false)
			{
				transform.localScale = Vector3.Lerp (transform.localScale, StartScale, speed * Time.deltaTime);
			}
		}

		else
		{
			transform.localScale = new Vector3(1f,1f,1f);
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
