/*
 * Handles settings screen actions. The saved Sounds value, 0 for on and 1 for off, is applied
 * every frame to the button sprite and the global AudioListener volume. The buttons toggle that
 * value, open external pages, show or hide the panel and load the tutorial.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Shares : MonoBehaviour {
	public Sprite SoundsOn;
	public Sprite SoundsOff;
	public Image SoundsButton;
	public GameObject SettingsPanel;

	void Update () {
		if(PlayerPrefs.GetInt("Sounds") == 0){
			SoundsButton.GetComponent<Image>().sprite = SoundsOn;
            AudioListener.volume = 1;
		}
		if(PlayerPrefs.GetInt("Sounds") == 1){
			SoundsButton.GetComponent<Image>().sprite = SoundsOff;
            AudioListener.volume = 0;
		}
	}

	public void RateButton(){
		Application.OpenURL("market://details?id=com.example.hoopshoot");
	}
	
	public void GoToFacebookPage(){
		Application.OpenURL("https://www.facebook.com/ExampleGameStudio");
	}

	public void GoToTwitterPage(){
		Application.OpenURL("https://twitter.com/examplegamestudio");
	}

	public void SoundsButtonClick(){
		// Values other than 0 or 1 are left unchanged, and Update then applies neither a sprite
		// nor a volume.
		if(PlayerPrefs.GetInt("Sounds") == 0){
			PlayerPrefs.SetInt("Sounds", 1);
		}else if(PlayerPrefs.GetInt("Sounds") == 1){
			PlayerPrefs.SetInt("Sounds", 0);
		}
	}

	public void OpenSettingsPanel(){
		SettingsPanel.SetActive(true);
	}
	
	public void CloseSettingsPanel(){
		SettingsPanel.SetActive(false);
	}

	public void PlayTutorial(){
		SceneManager.LoadScene("Tutorial");
	}
}
