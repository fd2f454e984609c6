/*
 * Drives the in-level HUD and end panels from GameManager's static state. Update refreshes the
 * counters, and once the level is passed or failed it starts a delayed coroutine that shows the
 * matching panel, hides the HUD and saves diamonds and progress, awarding stars on a pass. A
 * static Adcounter shared by restarts, passes and fails shows an ad every seventh event, and
 * Heyzap display listeners pause time and mute audio while ads play. The extra-hoop and skip
 * panels pause play through Time.timeScale and the static CanShootHoops flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Heyzap;

public class UIManager : MonoBehaviour {
	/// <summary>
	/// Static gate that is cleared while the extra-hoop or skip panels are open and set again after
	/// SlightPause; Start resets it for each scene.
	/// </summary>
	public static bool CanShootHoops = true;

	public Text HoopsLeftText;

	public GameObject LevelPassedPanel;
	public GameObject LevelFailedPanel;
	int endOnce;
	public Text DiamondCounter;
	public Text LevelPassedDiamondsPlus;
	public Text LevelFailedDiamondsPlus;

	public Image Star1;
	public Image Star2;
	public Image Star3;
	public Color StarGotColor;

	public GameObject DiamondImage;
	public GameObject DiamondsScoreText;
	public GameObject HoopsCircle;
	public GameObject HoopsLeftTextObj;
	public GameObject InGameRestartButton;
    public GameObject InGameAddHoopButton;

	public Text Star2Diamonds;
	public Text Star3Diamonds;
	public Text Start3Hoops;

	public int ShowHoopsLeft;

	/// <summary>
	/// Static, so the count survives scene loads; RestartScene shows how it triggers ads.
	/// </summary>
	public static int Adcounter;
   
    public GameObject ExtraBallPanel;
    public GameObject ExtraBallPanelGameOver;
    public GameObject SkipPanel;
    public Text SkipTokenTotal;
    public UnityEngine.UI.Button SkipYesButton;
	public Image YesTick;
	public Color Faded;


    void Start()
    {
        CanShootHoops = true;
        // Both ad types are fetched at every scene start, before any show call in this class.
        Heyzap.HZVideoAd.Fetch();
        Heyzap.HZIncentivizedAd.Fetch();
        // Ad states that cover the game pause time and mute audio; closing the ad, failing to show
        // it or failing to fetch it restores both, and available only reports a finished fetch.
        HZVideoAd.AdDisplayListener adListener = delegate (string adState, string adTag) {
            if (adState.Equals("show"))
            {
                AudioListener.volume = 0;
                Time.timeScale = 0;
            }
            if (adState.Equals("hide"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
                // The video ad was closed.
            }
            if (adState.Equals("failed"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
                // The video ad show failed.
                // This usually happens when an ad was attempted to be
                // shown, but a different type of ad is already showing
                // on the screen.
            }
            if (adState.Equals("available"))
            {
                // The video ad was successfully fetched.
            }
            if (adState.Equals("fetch_failed"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
                // The video ad failed to be fetched.
            }
            if (adState.Equals("audio_starting"))
            {
                AudioListener.volume = 0;
                Time.timeScale = 0;
            }
            if (adState.Equals("audio_finished"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
            }
        };
        HZVideoAd.SetDisplayListener(adListener);

        // Rewarded ads follow the same pause and restore pattern; the complete and incomplete
        // results grant nothing here.
        HZIncentivizedAd.AdDisplayListener listener = delegate (string adState, string adTag) {
            if (adState.Equals("show"))
            {
                // Called when the ad is shown
                AudioListener.volume = 0;
                Time.timeScale = 0;
            }
            if (adState.Equals("hide"))
            {
                // Called when the close button is clicked
                AudioListener.volume = 1;
                Time.timeScale = 1;
            }
            if (adState.Equals("failed"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
                // Called when the ad fails to show.
                // This usually happens when an ad was attempted to be
                // shown, but a different type of ad is already showing
                // on the screen.
            }
            if (adState.Equals("fetch_failed"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
                // Called when an ad fails to load.
            }
            if (adState.Equals("audio_starting"))
            {
                AudioListener.volume = 0;
                Time.timeScale = 0;
                // Called right before an ad is shown.
            }
            if (adState.Equals("audio_finished"))
            {
                AudioListener.volume = 1;
                Time.timeScale = 1;
                // Called right after an ad is hidden.
            }
            if (adState.Equals("incentivized_result_complete"))
            {
                // The user has watched the entire video.
            }
            if (adState.Equals("incentivized_result_incomplete"))
            {
                // The user did not watch the complete video.
            }
        };
        HZIncentivizedAd.SetDisplayListener(listener);

    }
	void Update () {
		HoopsLeftText.text = GameManager.HoopsThisLevelGlobal.ToString();
		// endOnce latches whichever of pass or fail comes first, so only one panel coroutine
		// starts; tutorial levels skip both, and GetComponent needs GameManager on this same
		// object.
		if(GameManager.LevelPassed && endOnce == 0 && !gameObject.GetComponent<GameManager>().isTutorialMode){
			endOnce = 1;
			StartCoroutine(PassedDelay());
		}
		if(GameManager.LevelFailed && endOnce == 0  && !gameObject.GetComponent<GameManager>().isTutorialMode){
			endOnce = 1;
			StartCoroutine(FailedDelay());
		}
		DiamondCounter.text = GameManager.DiamondsGotThisLevel + " / " + GameManager.DiamondsThisLevel;
		LevelPassedDiamondsPlus.text = "+ " + GameManager.DiamondsGotThisLevel;
		LevelFailedDiamondsPlus.text = "+ " + GameManager.DiamondsGotThisLevel;
        SkipTokenTotal.text = Localise.SkipTokens + " = " + PlayerPrefs.GetInt("SkipTokens");

        // Skipping costs five tokens in YesPleaseSkip, so the button is enabled from 5 upward.
        if (PlayerPrefs.GetInt("SkipTokens") >= 5){
          SkipYesButton.interactable = true;
			YesTick.color = Color.white;
        }
        else
        {
          SkipYesButton.interactable = false;
			YesTick.color = Faded;

		}


		Star2Diamonds.text = gameObject.GetComponent<GameManager> ().DiamondsFor2Stars.ToString ();
		Star3Diamonds.text = GameManager.DiamondsThisLevel.ToString ();
		// Hoops to spend for three stars: with 4 hoops and a HoopsLeftFor3Stars of 1 this shows 3;
		// an extra-hoop restart raises HoopsThisLevel to 5 and the shown figure to 4.
		int HoopsFor3Stars = gameObject.GetComponent<GameManager>().HoopsThisLevel - gameObject.GetComponent<GameManager>().HoopsLeftFor3Stars;
		Start3Hoops.text = HoopsFor3Stars.ToString ();
	}


	public void RestartScene(){
		GameManager.HoopsThisLevelGlobal = 0;
		Adcounter++;
		// Every seventh counted event, unless NoAds is 1, shows a video ad if one is loaded and an
		// interstitial otherwise, then resets the counter; for example, six restarts followed by a
		// pass trigger it.
		if(Adcounter >= 7 && PlayerPrefs.GetInt("NoAds") != 1){
			if(HZVideoAd.IsAvailable()){
				HZVideoAd.Show();
				Adcounter = 0;

			}else{
				HZInterstitialAd.Show();
				Adcounter = 0;

			}
		}
			// Reloading the scene runs GameManager.Start again, which rebuilds the level state.
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

	}
	/// <summary>
	/// Advances by build index, except that Level50 returns to LevelSelect; the load happens after
	/// this frame, so the second name check still sees the current scene.
	/// </summary>
	public void NextScene(){
		GameManager.HoopsThisLevelGlobal = 0;
		if(  SceneManager.GetActiveScene().name != "Level50"){
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
		}
		if(SceneManager.GetActiveScene().name == "Level50"){
			SceneManager.LoadScene("LevelSelect");
		}
	}

	public void LevelSelectMenu(){
		GameManager.HoopsThisLevelGlobal = 0;
		SceneManager.LoadScene("LevelSelect");
	}

	/// <summary>
	/// Shows the pass panel, adds the level's diamonds to DiamondTotal, hides the HUD, marks the
	/// scene passed and records it as the furthest level, then counts toward an ad and reveals the
	/// stars.
	/// </summary>
	IEnumerator PassedDelay(){
		yield return new WaitForSeconds(1.4f);
		LevelPassedPanel.SetActive(true);
		PlayerPrefs.SetInt("DiamondTotal", PlayerPrefs.GetInt("DiamondTotal") + GameManager.DiamondsGotThisLevel);
		DiamondImage.SetActive(false);
		DiamondsScoreText.SetActive(false);
		HoopsCircle.SetActive(false);
		HoopsLeftTextObj.SetActive(false);
		InGameRestartButton.SetActive(false);
		InGameAddHoopButton.SetActive(false);
		// Hoops left must be copied before zeroing, because GiveMeStarsPlease compares
		// ShowHoopsLeft against the three-star threshold.
		ShowHoopsLeft = GameManager.HoopsThisLevelGlobal;
		GameManager.HoopsThisLevelGlobal = 0;
		PlayerPrefs.SetInt(SceneManager.GetActiveScene().name + "Passed", 1);
		// WhichLevel keeps the highest passed build index, so replaying an earlier level leaves it
		// unchanged.
		if(PlayerPrefs.GetInt("WhichLevel") <= SceneManager.GetActiveScene().buildIndex){
			PlayerPrefs.SetInt("WhichLevel", SceneManager.GetActiveScene().buildIndex);
		}
		Adcounter++;
		if(Adcounter >= 7 && PlayerPrefs.GetInt("NoAds") != 1){
			if(HZVideoAd.IsAvailable()){
				HZVideoAd.Show();
				Adcounter = 0;

			}else{
				HZInterstitialAd.Show();
				Adcounter = 0;

			}
		}
		StartCoroutine(GiveMeStarsPlease());

	}

	/// <summary>
	/// The fail path also adds the diamonds collected so far to DiamondTotal, but it marks no
	/// progress and gives no stars.
	/// </summary>
	IEnumerator FailedDelay(){
		yield return new WaitForSeconds(0.8f);
		LevelFailedPanel.SetActive(true);
		DiamondImage.SetActive(false);
		DiamondsScoreText.SetActive(false);
		HoopsCircle.SetActive(false);
		HoopsLeftTextObj.SetActive(false);
		InGameRestartButton.SetActive(false);
		InGameAddHoopButton.SetActive(false);
		GameManager.HoopsThisLevelGlobal = 0;
		Adcounter++;
		if(Adcounter >= 7 && PlayerPrefs.GetInt("NoAds") != 1){
			if(HZVideoAd.IsAvailable()){
				HZVideoAd.Show();
				Adcounter = 0;

			}else{
				HZInterstitialAd.Show();
				Adcounter = 0;

			}
		}
		PlayerPrefs.SetInt("DiamondTotal", PlayerPrefs.GetInt("DiamondTotal") + GameManager.DiamondsGotThisLevel);

	}

	/// <summary>
	/// Reveals the stars 0.2 seconds apart; each saved score is raised only when it is not already
	/// higher, so a replay never lowers it.
	/// </summary>
	IEnumerator GiveMeStarsPlease(){
		yield return new WaitForSeconds(0.2f);
		Star1.color = StarGotColor;
		if(PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + "Stars") <= 1){
			PlayerPrefs.SetInt(SceneManager.GetActiveScene().name + "Stars", 1);
		}
		yield return new WaitForSeconds(0.2f);
		if(GameManager.DiamondsFor2StarsGlobal <= GameManager.DiamondsGotThisLevel){
			Star2.color = StarGotColor;
			if(PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + "Stars") <= 2){
				PlayerPrefs.SetInt(SceneManager.GetActiveScene().name + "Stars", 2);
			}
		}
		yield return new WaitForSeconds(0.2f);
		// Three stars need every diamond and at least HoopsLeftFor3Stars hoops unused: 5 of 5
		// diamonds with 1 hoop left against a threshold of 1 passes, while 4 of 5 does not.
		if(GameManager.DiamondsThisLevel == GameManager.DiamondsGotThisLevel && GameManager.HoopsLeftFor3StarsGlobal <= ShowHoopsLeft){
			Star3.color = StarGotColor;
			if(PlayerPrefs.GetInt(SceneManager.GetActiveScene().name + "Stars") <= 3){
				PlayerPrefs.SetInt(SceneManager.GetActiveScene().name + "Stars", 3);
			}
		}
	}

    /// <summary>
    /// Freezing timeScale also holds WaitForSeconds coroutines, such as GameManager's fail check,
    /// until the panel closes.
    /// </summary>
    public void GetExtraBallButton()
    {
        CanShootHoops = false;
        Time.timeScale = 0;
        ExtraBallPanel.SetActive(true);
        
    }

    public void CloseExtraHoopMenu()
    {
        Time.timeScale = 1;
        ExtraBallPanel.SetActive(false);
        StartCoroutine(SlightPause());
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so the 0.3 second pause only counts once timeScale is back
    /// to 1, which each caller sets first.
    /// </summary>
    IEnumerator SlightPause()
    {
        yield return new WaitForSeconds(0.3f);
        CanShootHoops = true;
    }

    public void GetExtraFromGameOver()
    {
        LevelFailedPanel.SetActive(false);
        CanShootHoops = false;
        Time.timeScale = 0;
        ExtraBallPanelGameOver.SetActive(true);
    }

    public void CloseExtraHoopMenuGameOver()
    {
        Time.timeScale = 1;
        ExtraBallPanelGameOver.SetActive(false);
        LevelFailedPanel.SetActive(true);
        StartCoroutine(SlightPause());
    }


    /// <summary>
    /// Unlike the extra-hoop panels, this one leaves timeScale as it is; its close handler still
    /// sets it to 1.
    /// </summary>
    public void SkipPanelFromGameOver()
    {
        LevelFailedPanel.SetActive(false);
        CanShootHoops = false;
        SkipPanel.SetActive(true);

    }

    public void CloseSkiPanelGameOver()
    {
        Time.timeScale = 1;
        SkipPanel.SetActive(false);
        LevelFailedPanel.SetActive(true);
        StartCoroutine(SlightPause());
    }

    /// <summary>
    /// Spends five tokens, marks the current scene passed and loads the next build index;
    /// ExtraHoopRestart makes that level's GameManager.Start add one hoop.
    /// </summary>
    public void YesPleaseSkip()
    {
        GameManager.ExtraHoopRestart = true;
        GameManager.HoopsThisLevelGlobal = 0;
        CanShootHoops = true;
        PlayerPrefs.SetInt("SkipTokens", PlayerPrefs.GetInt("SkipTokens") - 5);
        Time.timeScale = 1;
        PlayerPrefs.SetInt(SceneManager.GetActiveScene().name + "Passed", 1);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void GoToCharacterScreens()
    {
        SceneManager.LoadScene("HoopSelect");
    }

}
