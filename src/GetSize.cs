/*
 * Sets this object's Text font size every frame from the current Localise language: Regular for
 * English, both Chinese variants, Korean and Japanese, and SmallSize for all others.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetSize : MonoBehaviour {
    public int Regular = 50;
    public int SmallSize = 40;
	// Update is called once per frame
	void Update () {
	    if(Localise.Language != "en" && Localise.LanguageID != "zh_Hans" && Localise.LanguageID != "zh_Hant" && Localise.Language != "ko" && Localise.Language != "ja")
        {
            gameObject.GetComponent<Text>().fontSize = SmallSize;
        }

        // This test is the exact negation of the one above, so exactly one of the two sizes is
        // applied each frame.
        if(Localise.Language == "en" || Localise.LanguageID == "zh_Hans" || Localise.LanguageID == "zh_Hant" || Localise.Language == "ko" || Localise.Language == "ja")
        {
            gameObject.GetComponent<Text>().fontSize = Regular;
        }
	}
}
