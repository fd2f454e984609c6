/*
 * Sets this object's Image sprite to CountryMessage[Localise.WhichImage] at start and again every
 * frame, so later changes to that index show.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeImage : MonoBehaviour {

    public Sprite[] CountryMessage;

    void Start()
    {
                    gameObject.GetComponent<Image>().sprite = CountryMessage[Localise.WhichImage];
            }

    void Update () {

                    gameObject.GetComponent<Image>().sprite = CountryMessage[Localise.WhichImage];
            }
}
