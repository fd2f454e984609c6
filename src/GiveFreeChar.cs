/*
 * Runs a timed gift box whose saved FirstAward stage alternates between unlocking a random locked
 * character and granting two skip tokens. Each award stores the next allowed gift time in
 * NextGiftTime as a DateTime binary string. Update counts down to that time on both the plain and
 * the Fail sets of UI objects, locking the gift buttons while waiting and unlocking them once the
 * time passes. Update also completes character awards, setting the wait after WhichCharToGive
 * marks CharacterAssigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class GiveFreeChar : MonoBehaviour {
	
	public Sprite[] HoopSelection;

	public Image AwardedHoopImage;
	public GameObject GiftBoxButton;
	public GameObject AwardedHoopObj;
	public Image AwardedHoopImageFail;
	public GameObject GiftBoxButtonFail;
	public GameObject AwardedHoopObjFail;

	public int WhichOne;
	public bool CharacterAssigned;
	public int AmountChecked;
	private int GiveOne;

	public bool AllChars;

	public GameObject SkipContainer;
	public GameObject SkipContainerFail;

	public GameObject NextGiftText;
	public GameObject NextGiftTimer;
	public GameObject NextGiftTextFail;
	public GameObject NextGiftTimerFail;

	public System.DateTime AddedSeconds;
	private System.DateTime CurrentTime;
	private System.TimeSpan calcdifference;
	private System.DateTime StoredTime;
	private int doThisOnce;

	/// <summary>
	/// Last NextGiftTime string seen by Update; a mismatch means a new time was stored and
	/// AddedSeconds must be parsed again.
	/// </summary>
	public string ShowNextGiftString;

	/// <summary>
	/// 2 while a countdown is shown and 1 once the gift is available again; the countdown branch in
	/// Update runs only at 2.
	/// </summary>
	private int ShowOnce;

	private int CheckFirstOnly;

	public bool PutTimeon;


	void Start () {
		if(PlayerPrefs.GetInt("UnlockedAll") == 1){
			AllChars = true;
			CharacterAssigned = true;
		}
		// On a first run the key is unset, so "0" is stored before the parse below.
		if(PlayerPrefs.GetString("NextGiftTime") == string.Empty){ 
			PlayerPrefs.SetString("NextGiftTime", "0");
			ShowOnce = 1;

		}
		if(PlayerPrefs.GetString("NextGiftTime") != null){ 
			// A stored "0" parses to tick zero, so the countdown is negative and Update shows the
			// gift as available.
			AddedSeconds = System.DateTime.FromBinary(System.Convert.ToInt64(PlayerPrefs.GetString("NextGiftTime")));
			ShowOnce = 2;

		}

	}

	/// <summary>
	/// Stages 0, 2 and 4 or more unlock a character and leave the wait to Update; stages 1 and 3
	/// give two skip tokens with a 300 or 3500 second wait. With every character owned, each press
	/// gives two tokens and a one-day wait.
	/// </summary>
	public void GetFreeCharacter(){
		GiftBoxButton.SetActive(false);
		GiftBoxButtonFail.SetActive(false);
		if(!AllChars){
			if(PlayerPrefs.GetInt("FirstAward") == 0){
				WhichCharToGive();
			}	
			else if(PlayerPrefs.GetInt("FirstAward") == 1){
				SkipContainer.SetActive(true);
				SkipContainerFail.SetActive(true);
				PlayerPrefs.SetInt("SkipTokens", PlayerPrefs.GetInt("SkipTokens") + 2);
				PlayerPrefs.SetInt("FirstAward", 2);
				PlayerPrefs.SetString("NextGiftTime", System.DateTime.Now.AddSeconds(300).ToBinary().ToString());
			}
			else if(PlayerPrefs.GetInt("FirstAward") == 2){
				WhichCharToGive();
			}	
			else if(PlayerPrefs.GetInt("FirstAward") == 3){
				SkipContainer.SetActive(true);
				SkipContainerFail.SetActive(true);
				PlayerPrefs.SetInt("SkipTokens", PlayerPrefs.GetInt("SkipTokens") + 2);
				PlayerPrefs.SetInt("FirstAward", 4);
				PlayerPrefs.SetString("NextGiftTime", System.DateTime.Now.AddSeconds(3500).ToBinary().ToString());
			}
			else if(PlayerPrefs.GetInt("FirstAward") >= 4){
				WhichCharToGive();
			}
		}

		if(AllChars){
			SkipContainer.SetActive(true);
			SkipContainerFail.SetActive(true);
			PlayerPrefs.SetInt("SkipTokens", PlayerPrefs.GetInt("SkipTokens") + 2);
			PlayerPrefs.SetString("NextGiftTime", System.DateTime.Now.AddSeconds(86400).ToBinary().ToString());
		}

	}

	/// <summary>
	/// Draws character indices until it finds one whose UnlockedCharacter key is 0, then unlocks
	/// and selects it and shows its sprite on both award images.
	/// </summary>
	void WhichCharToGive(){
		while(!CharacterAssigned){
			// The int Range excludes the top value, so 2 to 20; HoopSelection needs at least 21
			// entries. After 20 random draws, 2 to 20 are checked in turn.
			WhichOne = AmountChecked < 20 ? Random.Range(2,21) : AmountChecked - 18;
			AmountChecked++;
			if(PlayerPrefs.GetInt("UnlockedCharacter" + WhichOne) == 0){
				AwardedHoopImage.sprite = HoopSelection[WhichOne];
				AwardedHoopImageFail.sprite = HoopSelection[WhichOne];
				PlayerPrefs.SetInt("UnlockedCharacter" + WhichOne, 1);
				PlayerPrefs.SetInt("CharacterSelected", WhichOne);
				CharacterAssigned = true;
			}
			// Once 20 has been checked in turn, every character is unlocked.
			if(AmountChecked == 39){
				// Ends the search with no new character and saves UnlockedAll, which Start turns
				// into AllChars on the next load.
				CharacterAssigned = true;
				PlayerPrefs.SetInt("UnlockedAll", 1);
			}
		}
	}
	
	void Update () {
		// Runs once per instance after a character award sets CharacterAssigned; GiveOne latches
		// it, and AllChars excludes the all-unlocked case.
		if(CharacterAssigned && GiveOne == 0 && !AllChars){
			GiveOne = 1;
			// Stage 0 waits 180 seconds, stage 2 waits 600 and stage 4 or more waits a day;
			// incrementing FirstAward turns 0 into 1, so the next press gives tokens.
			while(!PutTimeon){
				if(PlayerPrefs.GetInt("FirstAward") == 0){
					PlayerPrefs.SetString("NextGiftTime", System.DateTime.Now.AddSeconds(180).ToBinary().ToString());
					PlayerPrefs.SetInt("FirstAward", PlayerPrefs.GetInt("FirstAward") + 1);
					PutTimeon = true;
				}else if(PlayerPrefs.GetInt("FirstAward") == 2){
					PlayerPrefs.SetString("NextGiftTime", System.DateTime.Now.AddSeconds(600).ToBinary().ToString());
					PlayerPrefs.SetInt("FirstAward", PlayerPrefs.GetInt("FirstAward") + 1);
					PutTimeon = true;
				}else if(PlayerPrefs.GetInt("FirstAward") >= 4){
					PlayerPrefs.SetString("NextGiftTime", System.DateTime.Now.AddSeconds(86400).ToBinary().ToString());
					PlayerPrefs.SetInt("FirstAward", PlayerPrefs.GetInt("FirstAward") + 1);
					PutTimeon = true;
				}
			}
			AwardedHoopObj.SetActive(true);
			AwardedHoopObjFail.SetActive(true);
		}
		// The comparison comes before the caching below, so a time stored by GetFreeCharacter is
		// picked up on the next frame and restarts the countdown.
		if(ShowNextGiftString != PlayerPrefs.GetString("NextGiftTime")){
			AddedSeconds = System.DateTime.FromBinary(System.Convert.ToInt64(PlayerPrefs.GetString("NextGiftTime")));
			ShowOnce = 2;
		}
		ShowNextGiftString = PlayerPrefs.GetString("NextGiftTime");
		CurrentTime = System.DateTime.Now;
		calcdifference = AddedSeconds.Subtract(CurrentTime);
		if(PlayerPrefs.GetString("NextGiftTime") != "00:00:00" && ShowOnce == 2){
			// Only the hours, minutes and seconds parts are shown, so 300 seconds after a press
			// reads 00:05:00 and a fresh one-day wait reads 23:59:59.
			string calcTime = string.Format("{0:00}:{1:00}:{2:00}", calcdifference.Hours, calcdifference.Minutes, calcdifference.Seconds);
			NextGiftTimer.GetComponent<Text>().text = calcTime;
			NextGiftTimer.SetActive(true);
			NextGiftText.SetActive(true);
			NextGiftTimerFail.GetComponent<Text>().text = calcTime;
			NextGiftTimerFail.SetActive(true);
			NextGiftTextFail.SetActive(true);
			GiftBoxButton.GetComponent<Button>().interactable = false;
			GiftBoxButton.GetComponent<GrowTut>().enabled = false;
			GiftBoxButtonFail.GetComponent<Button>().interactable = false;
			GiftBoxButtonFail.GetComponent<GrowTut>().enabled = false;
			PlayerPrefs.SetInt("GiftWaiting", 0);
        }
		if(PlayerPrefs.GetString("NextGiftTime") == ("00:00:00")){
			NextGiftTimer.SetActive(false);
			NextGiftText.SetActive(false);
			NextGiftTimerFail.SetActive(false);
			NextGiftTextFail.SetActive(false);
			GiftBoxButton.GetComponent<Button>().interactable = true;
			GiftBoxButton.GetComponent<GrowTut>().enabled = true;
			GiftBoxButtonFail.GetComponent<Button>().interactable = true;
			GiftBoxButtonFail.GetComponent<GrowTut>().enabled = true;
			PlayerPrefs.SetInt("GiftWaiting", 1);
			ShowOnce = 1;
		}
		// This check comes last, so once the time has passed it overrides the countdown branch in
		// the same frame and sets ShowOnce to 1, which stops that branch until a new time is
		// stored.
		if(calcdifference.TotalSeconds <= 0){
			NextGiftTimer.SetActive(false);
			NextGiftText.SetActive(false);
			NextGiftTimerFail.SetActive(false);
			NextGiftTextFail.SetActive(false);
			GiftBoxButton.GetComponent<Button>().interactable = true;
			GiftBoxButton.GetComponent<GrowTut>().enabled = true;
			GiftBoxButtonFail.GetComponent<Button>().interactable = true;
			GiftBoxButtonFail.GetComponent<GrowTut>().enabled = true;
			PlayerPrefs.SetInt("GiftWaiting", 1);
			ShowOnce = 1;
		}

	}
}
