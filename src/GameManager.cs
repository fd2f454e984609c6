/*
 * Holds one level's progress in static fields that other scripts read. Start resets the counters,
 * counts the tagged poles and diamonds, and publishes the inspector targets. Update marks the
 * level passed once the activated poles match the pole count, or failed once the hoops run out.
 * This class only resets and reads the activated poles, hoops left and diamonds got.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour {

	public static int HoopsThisLevelGlobal;
	public int HoopsThisLevel = 4;
	private int HowManyPoles;
	public static int PolesActivated;
	public static bool LevelPassed;
	public static bool LevelFailed;
	private int endOnce;

	public static int DiamondsGotThisLevel;
	public static int DiamondsThisLevel;
	public int DiamondsFor2Stars;
	public static int DiamondsFor2StarsGlobal;

	public bool isTutorialMode;
	public bool TutorialCantShoot;
	public bool TutorialShootHoop;

	public float LastCheckDelay = 3f;
    public static int HoopsLeftFor3StarsGlobal = 3;
	public int HoopsLeftFor3Stars = 1;

	public static bool ExtraHoopRestart;

	public GameObject[] HoopCharacters;
	public static string WhereWasI = string.Empty;
	
	void Start () {
		Time.timeScale = 1;
        WhereWasI = SceneManager.GetActiveScene().name;
        PolesActivated = 0;
		DiamondsGotThisLevel = 0;
		LevelPassed = false;
		LevelFailed = false;
		// A flag set before loading adds one hoop to this level, then clears so that later starts
		// use the inspector count.
		if(ExtraHoopRestart){
			HoopsThisLevel = HoopsThisLevel + 1;
			ExtraHoopRestart = false;
		}
		HoopsThisLevelGlobal = HoopsThisLevel;
		DiamondsFor2StarsGlobal = DiamondsFor2Stars;
		HoopsLeftFor3StarsGlobal = HoopsLeftFor3Stars;
		HowManyPoles = GameObject.FindGameObjectsWithTag("ActivationPole").Length;
		DiamondsThisLevel = GameObject.FindGameObjectsWithTag("Diamond").Length;
	}
	
	
	void Update () {
		if(PolesActivated == HowManyPoles && endOnce == 0 && !LevelFailed){
			endOnce = 1;
			LevelPassed = true;
		}
		// Each frame with no hoops left and no pass starts another delayed check, so a pole
		// activated during LastCheckDelay still passes the level.
		if(HoopsThisLevelGlobal == 0 && !LevelPassed){
			StartCoroutine(LastCheckDelaySection());
		}
	}

	IEnumerator LastCheckDelaySection(){
		yield return new WaitForSeconds(LastCheckDelay);
		if(!LevelPassed){
			endOnce = 1;
			LevelFailed = true;
		}
	}
}
