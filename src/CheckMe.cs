using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On each level marker, beside LevelSelect; the marker's name is its level number. Level 1 is
/// always open, any other once the level before it is passed.
/// </summary>
public class CheckMe : MonoBehaviour {
	/// <summary>
	/// Set by the click that chose a level, so MoveCamChar does not start a snap on its release.
	/// </summary>
	public static bool SelectedALevel;

	void Start () {
		SelectedALevel = false;
		int level = int.Parse(gameObject.name);
		GetComponent<Button>().interactable = level == 1 || PlayerPrefs.GetInt("Level" + (level - 1) + "Passed") == 1;
	}

	public void SelectLevel(){
		SelectedALevel = true;
		GetComponent<LevelSelect>().LoadLevel();
	}
}
