/*
 * Runs the tutorial scene as a chain of panels driven by timed coroutines and touch input in
 * Update. After an intro fade, a first press shows the second panel and enables shooting, and a
 * release held at least half a second fires the first shot, after which play is frozen for two
 * explanation panels. Update also watches GameManager's static pass and fail flags to show an end
 * panel, then either returns to the main menu or waits for a press to reload the scene. The static
 * RetryingTutorial flag carries over that reload so the retry skips the intro.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class TutorialManager : MonoBehaviour {

	public GameObject WelcomePanel;
	public GameObject TutorialPart1Panel;
	public GameObject TutorialPart2Panel;
	public GameObject TutorialPart3Panel;
	public GameObject TutorialPart4Panel;
	/// <summary>
	/// Gates the press/release pair: 0 waits for a press, 1 waits for its release.
	/// </summary>
	private int Panel2Once;
	public bool CanNowTouch;
	public bool FingerDown;

	public GameObject TooSoon;

	public GameObject TheCam;
	private int ShootFirst;

	public bool Part3;
	public bool Part4;
	public bool Part3TapDelay;
	public bool Part4TapDelay;
	public GameObject HoopCounterSection;

	private int endOnce;
	public GameObject WinPanel;
	public GameObject FailedPanel;

	/// <summary>
	/// Static, so it outlives the scene reload in Update and tells the next Start to skip the intro
	/// panels.
	/// </summary>
	public static bool RetryingTutorial = false;
	public bool restartDelay;
	void Start ()
	{
		GameManager.LevelPassed = false;
		GameManager.LevelFailed = false;
		StartCoroutine(FadeTutMenu());
		if(RetryingTutorial == true)
		{
			WelcomePanel.SetActive(false);
			TutorialPart1Panel.SetActive(false);
			GetComponent<GameManager>().TutorialCantShoot = false;
			GetComponent<GameManager>().TutorialShootHoop = false;

			HoopCounterSection.GetComponent<FadeCanvasGroup>().enabled = true;
		}
	}

	IEnumerator FadeTutMenu()
	{
		// Touch is accepted only after the full 4 + 2 + 1 = 7 seconds.
		yield return new WaitForSeconds(4);
		WelcomePanel.GetComponent<FadeCanvasGroup>().enabled = true;
		yield return new WaitForSeconds(2);
		TutorialPart1Panel.GetComponent<FadeCanvasGroup>().enabled = true;	
		yield return new WaitForSeconds(1);
		CanNowTouch = true;
	}
	// Update is called once per frame
	void Update ()
	{
		if(CanNowTouch == true && Input.GetMouseButtonDown(0) && Panel2Once == 0 && RetryingTutorial == false)
		{
			Panel2Once = 1;
			TutorialPart1Panel.SetActive(false);	
			
			WelcomePanel.SetActive(false);
			TutorialPart2Panel.SetActive(true);
			GetComponent<GameManager>().TutorialCantShoot = false;
			FingerDown = true;
			TooSoon.SetActive(false);
			StartCoroutine(ReleaseDelay());
		}

		if(CanNowTouch == true && Input.GetMouseButtonUp(0) && Panel2Once == 1 && RetryingTutorial == false)
		{
			// ReleaseDelay clears FingerDown 0.5 s after the press, so only a press held that long
			// reaches the shot.
			if(FingerDown == false)
			{
				GetComponent<GameManager>().TutorialShootHoop = false;
				TutorialPart2Panel.SetActive(false);
				// Keeps the first-shot sequence, including the paused explanation panels, from
				// running a second time.
				if(ShootFirst == 0)
				{
					ShootFirst = 1;
					
					HoopCounterSection.GetComponent<FadeCanvasGroup>().enabled = true;
					TheCam.GetComponent<ShootBall>().ShootHoop1();
					StartCoroutine(ShowHoopCounter());	
				}
			}

			// A long enough hold cleared this flag just above, so it can only still be set when
			// FingerDown was true, meaning the finger lifted within half a second; resetting
			// Panel2Once lets the next press restart the step.
			if(GetComponent<GameManager>().TutorialShootHoop == true)
			{
				TooSoon.SetActive(true);
				Panel2Once = 0;
			}
		}

		// GetMouseButton stays true while held, so the tap delays give each panel a gap and one
		// continuous hold cannot pass both part three and part four.
		if(Part3 == true && Part3TapDelay == true && RetryingTutorial == false && Input.GetMouseButton(0))
		{
			Part3 = false;
			TutorialPart3Panel.SetActive(false);
			TutorialPart4Panel.SetActive(true);
			Part4 = true;
			StartCoroutine(Tap4DelayTime());
		}

		if(Part4 == true && Part4TapDelay == true && RetryingTutorial == false && Input.GetMouseButton(0))
		{
			Part4 = false;
			// Resumes time that ShowHoopCounter paused.
			Time.timeScale = 1;
			TutorialPart3Panel.SetActive(false);
			TutorialPart4Panel.SetActive(false);
			StartCoroutine(ResetShoot());
		}

		// endOnce lets only the first of pass or fail start its end sequence.
		if(GameManager.LevelPassed == true && endOnce == 0)
		{
			endOnce = 1;
			RetryingTutorial = false;
			StartCoroutine(WinDelay());
		}

		if(GameManager.LevelFailed == true && endOnce == 0)
		{
			endOnce = 1;
			RetryingTutorial = true;
			StartCoroutine(FailedDelay());
		}

		// restartDelay is set only half a second after the failed panel appears, so a press
		// reloads the scene no earlier than that.
		if(RetryingTutorial == true && Input.GetMouseButton(0) && restartDelay == true)
		{
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		}
	}

	IEnumerator ReleaseDelay()
	{
		yield return new WaitForSeconds(0.5f);
		FingerDown = false;	
	}

	IEnumerator ShowHoopCounter()
	{
		yield return new WaitForSeconds(0.4f);
		Time.timeScale = 0;
		TutorialPart3Panel.SetActive(true);
		Part3 = true;
		UIManager.CanShootHoops = false;
		// Must be realtime: with timeScale at 0, WaitForSeconds would never finish and
		// Part3TapDelay would never be set.
		yield return new WaitForSecondsRealtime(0.4f);
		Part3TapDelay = true;

	}

	IEnumerator Tap4DelayTime()
	{
		yield return new WaitForSecondsRealtime(0.4f);
		Part4TapDelay = true;
	}

	IEnumerator ResetShoot()
	{
		// Shooting comes back 0.1 s after time resumes, which puts it after the tap that closed
		// part four.
		yield return new WaitForSeconds(0.1f);
		UIManager.CanShootHoops = true;
	}

	IEnumerator WinDelay()
	{
		// Recorded before the waits, so the pass is stored even if the scene changes before the
		// menu loads.
		PlayerPrefs.SetInt("TutorialPassed",1);
		yield return new WaitForSeconds(0.8f);
		WinPanel.SetActive(true);	
		yield return new WaitForSeconds(4f);
		SceneManager.LoadScene("MainMenu");		
	}

	IEnumerator FailedDelay()
	{
		yield return new WaitForSeconds(0.8f);
		FailedPanel.SetActive(true);	
		yield return new WaitForSeconds(0.5f);
		restartDelay = true;	
	}
}
