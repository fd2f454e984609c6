/*
 * Fades a CanvasGroup's alpha from minimum to maximum over duration seconds, counted from each
 * enable, and deactivates the object afterward when FadeOut is set.
 */
using UnityEngine;
using System.Collections;

public class FadeCanvasGroup : MonoBehaviour
{
  public CanvasGroup sprite;
  public float minimum;
  public float maximum = 1.0f;
  public float duration = 5.0f;
  public float speed = 3.0f;
  private float startTime;
  public bool FadeOut;


  void OnEnable()
  {
    startTime = Time.time;

    if (FadeOut)
    {
      StartCoroutine(KillSprite());
    }
  }



  void Update()
  {
    // For example, 2.5 of 5 seconds gives a t of 0.5, the midpoint; SmoothStep clamps t, so alpha
    // holds at maximum after that.
    float t = (Time.time - startTime) / duration;
    sprite.alpha = Mathf.SmoothStep(minimum, maximum, t);
  }

  IEnumerator KillSprite()
  {
    yield return new WaitForSeconds(duration);
    gameObject.SetActive(false);
  }

}
