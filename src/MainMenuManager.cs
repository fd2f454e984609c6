/*
 * Sets up the main menu: it redirects to the tutorial until that is passed, shows the saved
 * diamond and star totals, and switches scenes or opens the settings panel, clearing
 * ShootBallMenu.MenuShoot before each.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenuManager : MonoBehaviour {
	public Text DiamondScores;
	public Text StarsTotal;
	public int WeGotStars;
	public GameObject SettingsPanel;


    void Start () {
		Application.targetFrameRate = 60;
		// LoadScene takes effect after this frame, so the rest of Start still runs.
		if(PlayerPrefs.GetInt("TutorialPassed") == 0){
			SceneManager.LoadScene("Tutorial");
		}
    	GameManager.WhereWasI = "MainMenu";
		DiamondScores.text = PlayerPrefs.GetInt("DiamondTotal").ToString();
		CountStars();
		StarsTotal.text = WeGotStars + "/150";
		
    }
	
	void Update () {
		
	}

	void CountStars(){
		// Sums the saved Level0Stars through Level149Stars values; keys that were never written
		// read as 0.
		for (int i = 0; i < 150; i++) {
			WeGotStars += PlayerPrefs.GetInt("Level"+i+"Stars");
		}
	}

	public void GoToCharMenu(){
    	ShootBallMenu.MenuShoot = false;
		SceneManager.LoadScene("HoopSelect");
	}

	public void GoToLevelSelect(){
		ShootBallMenu.MenuShoot = false;
		SceneManager.LoadScene("LevelSelect");
	}

	public void OpenSettingsPanel(){
		ShootBallMenu.MenuShoot = false;
		SettingsPanel.SetActive(true);
	}

	public void CloseSettingsPanel(){
		SettingsPanel.SetActive(false);
		StartCoroutine(ComeBack());
	}

	IEnumerator ComeBack(){
		yield return new WaitForSeconds(0.03f);
		ShootBallMenu.MenuShoot = true;
	}

}
