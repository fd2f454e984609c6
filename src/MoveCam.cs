/*
 * Runs a touch-driven character picker: dragging a finger spins the Player object, and on release
 * it eases to one of twenty yaw stops, 18 degrees apart, picked by the name in
 * HowsHitMeChar.WhosNearest, which also sets WhichCharacterOn. Every frame Update reads the
 * PlayerPrefs keys "UnlockedCharacterN" and "CharacterSelected" for that index and calls one of
 * three methods that switch the select button or the purchase buttons on and off. Buying with
 * diamonds takes 200 from "DiamondTotal", and IsAllUnlocked writes "UnlockedAll" once every
 * character and bike key is 1. State is shared through PlayerPrefs and through static fields of
 * HowsHitMeChar and GameManager.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;

public class MoveCam : MonoBehaviour {

	/// <summary>
	/// Multiplies Time.deltaTime to give the Slerp fraction for snapping. At 3 and about 60 frames
	/// per second, each frame covers roughly 0.05 of the remaining angle.
	/// </summary>
	public float speed = 3;
	public GameObject Player;
	/// <summary>
	/// Screen x of the first touch, recorded only when the touch begins outside any UI element. It
	/// is not reset while the finger stays down, so every later frame is measured from this point.
	/// </summary>
	public float GetStartX;
	/// <summary>
	/// Start x minus current x, recomputed every frame during a drag. Divided by 100, it is the yaw
	/// in degrees added that frame: a finger 300 px left of its start adds 3 degrees per frame.
	/// </summary>
	public float NewX;
	public float PlayerX;
	/// <summary>
	/// Set true while a drag is in progress and false on release.
	/// </summary>
	public bool CanShot;
	/// <summary>
	/// True during a drag and false after release, in step with CanShot.
	/// </summary>
	public bool swiping;
	public GameObject Canvas;

	public Vector3 closestObject;

	/// <summary>
	/// Gate for the snap-to-stop easing in Update and for showing the panel later. A new touch
	/// outside the UI clears it, and a release sets it.
	/// </summary>
	public bool ChangeAngle;

	/// <summary>
	/// Hidden as soon as a drag moves. It is shown again by WaitDisplayButtons half a second after
	/// release.
	/// </summary>
	public GameObject PurchasePanel;
	public GameObject SelectButton;
	public Text SelectText;

	/// <summary>
	/// Index from 1 to 20 of the character currently facing the view. It is built into PlayerPrefs
	/// keys, so 5 reads and writes "UnlockedCharacter5".
	/// </summary>
	public int WhichCharacterOn = 1;
	/// <summary>
	/// Tint of the select button's Image when the shown character is the one stored in
	/// "CharacterSelected"; NotSelected is the tint otherwise.
	/// </summary>
	public Color Selected;
	public Color NotSelected;
	public Color WhiteCol;
	/// <summary>
	/// Greyed colour for the select label and for the coin price and icon when the player has fewer
	/// than 200 diamonds.
	/// </summary>
	public Color FadedText;
	public Color WhiteColDiamond;
	/// <summary>
	/// Shown for every locked character and made interactable only when "DiamondTotal" is at least
	/// 200.
	/// </summary>
	public GameObject BuyWithCoinsButton;
	/// <summary>
	/// One purchase button per character index from 2 to 20. lockedChar keeps at most one of them
	/// visible at a time, matching WhichCharacterOn.
	/// </summary>
	public GameObject BuyWithIAPButton2;
	public GameObject BuyWithIAPButton3;
	public GameObject BuyWithIAPButton4;
	public GameObject BuyWithIAPButton5;
	public GameObject BuyWithIAPButton6;
	public GameObject BuyWithIAPButton7;
	public GameObject BuyWithIAPButton8;
	public GameObject BuyWithIAPButton9;
	public GameObject BuyWithIAPButton10;
	public GameObject BuyWithIAPButton11;
	public GameObject BuyWithIAPButton12;
	public GameObject BuyWithIAPButton13;
	public GameObject BuyWithIAPButton14;
	public GameObject BuyWithIAPButton15;
	public GameObject BuyWithIAPButton16;
	public GameObject BuyWithIAPButton17;
	public GameObject BuyWithIAPButton18;
	public GameObject BuyWithIAPButton19;
	public GameObject BuyWithIAPButton20;
	public Text CoinsPrice;
	public Image CoinsImage;

	/// <summary>
	/// Hidden every frame once "UnlockedAll" is 1; nothing in this class turns it back on.
	/// </summary>
	public GameObject BuyAllButton;
	/// <summary>
	/// Rewritten from "DiamondTotal" every frame, so a purchase shows up on the next frame.
	/// </summary>
	public Text DiamondsCollected;


	public bool CharacterAssigned;

	/// <summary>
	/// Runs once when the screen loads. It clears the shared snap target, resets the index to the
	/// first character and makes sure that character is owned and selected.
	/// </summary>
	private void Start()
	{
		// With WhosNearest empty, none of the snap branches in Update match until it is set to a
		// character name.
		HowsHitMeChar.WhosNearest = "";

		WhichCharacterOn = 1;
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a first run this marks character 1
		// as owned.
		if(PlayerPrefs.GetInt("UnlockedCharacter1") == 0)
		{
			PlayerPrefs.SetInt("UnlockedCharacter1", 1);
		}
		// Likewise, a missing selection defaults to character 1. This keeps "CharacterSelected"
		// inside the 1 to 20 range the UI logic compares against.
		if(PlayerPrefs.GetInt("CharacterSelected") == 0)
		{
			PlayerPrefs.SetInt("CharacterSelected", 1);
		}
		// Checks at load whether everything is already owned, so BuyAllButton is hidden from the
		// first frame.
		IsAllUnlocked();
	}

	/// <summary>
	/// Each frame runs in a fixed order: refresh the header UI, handle the touch start, spin during
	/// a drag, ease to a stop after release, handle the release, then pick the button layout for
	/// WhichCharacterOn. The layout step comes last so it sees the index set by the snap block in
	/// the same frame.
	/// </summary>
	void Update () 
	{
		if(PlayerPrefs.GetInt("UnlockedAll") == 1)
		{BuyAllButton.SetActive(false);
		}
		DiamondsCollected.text = PlayerPrefs.GetInt("DiamondTotal").ToString ();

		// Only finger 0 is looked at; further touches are ignored.
		if (Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				// The fingerId overload asks whether this particular touch is over a UI element.
				// Taps on the buy or select buttons therefore neither record a start point nor
				// stop the snapping.
				if(!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
				{
					GetStartX = Input.GetTouch (0).position.x;
					// Stops the easing while the finger is down, so the drag and the Slerp do not
					// pull against each other.
					ChangeAngle = false;
				}
			}
		}

		// && binds tighter than ||, so this reads as "a touch exists and it is Moved or
		// Stationary". A finger held still away from its start keeps adding the same yaw each
		// frame.
		if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Moved || Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Stationary)
		{
			if(!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
			{
				swiping = true;
				// Example: a start at x 500 and a finger now at 200 give NewX 300, which adds 3
				// degrees of yaw this frame. Dragging right gives a negative value and turns the
				// other way.
				NewX = GetStartX - Input.GetTouch (0).position.x;
				CanShot = true;
				// Hides the purchase panel the moment the player starts turning, so the buttons
				// never belong to a character that is moving out of view.
				PurchasePanel.SetActive (false);
				Player.transform.Rotate (Player.transform.rotation.x, NewX / 100, Player.transform.rotation.z);
			}
		}
		// After release, eases toward a fixed yaw of 18 × (N − 1) degrees for the name in
		// WhosNearest and sets WhichCharacterOn to N. For example, "Dragon" gives 90 degrees and
		// index 6. If the name is empty or matches no branch, the Player stays where it is and the
		// index keeps its last value. Quaternion.Slerp clamps its fraction to 0..1, so a long
		// frame lands exactly on the target rather than overshooting.
		if (ChangeAngle == true)
		{
			if (HowsHitMeChar.WhosNearest == "1Standard")
			{
				// First stop, facing yaw 0, which is index 1, the character that Start always
				// unlocks.
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 0 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 1;
			}

			if (HowsHitMeChar.WhosNearest == "Blues")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 18 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 2;
			}

			if (HowsHitMeChar.WhosNearest == "Circles")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 36 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 3;
			}

			if (HowsHitMeChar.WhosNearest == "Diamonds")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 54 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 4;
			}

			if (HowsHitMeChar.WhosNearest == "Donut1")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 72 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 5;
			}

			if (HowsHitMeChar.WhosNearest == "Dragon")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 90 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 6;
			}

			if (HowsHitMeChar.WhosNearest == "Final")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 108 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 7;
			}

			if (HowsHitMeChar.WhosNearest == "GlowRing")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 126 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 8;
			}

			if (HowsHitMeChar.WhosNearest == "Greek")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 144 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 9;
			}

			if (HowsHitMeChar.WhosNearest == "LifeGuard")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 162 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 10;
			}

			if (HowsHitMeChar.WhosNearest == "Pattern1")
			{
				// Halfway round: index 11 faces 180 degrees.
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 180 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 11;
			}

			if (HowsHitMeChar.WhosNearest == "Pattern2")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 198 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 12;
			}

			if (HowsHitMeChar.WhosNearest == "Pattern3")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 216 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 13;
			}

			if (HowsHitMeChar.WhosNearest == "RainBow")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 234 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 14;
			}

			if (HowsHitMeChar.WhosNearest == "RingOfFire")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 252 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 15;
			}

			if (HowsHitMeChar.WhosNearest == "Spikey")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 270 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 16;
			}

			if (HowsHitMeChar.WhosNearest == "Stripey1")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 288 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 17;
			}

			if (HowsHitMeChar.WhosNearest == "Tattoo")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 306 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 18;
			}

			if (HowsHitMeChar.WhosNearest == "Tyre")
			{
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 324 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 19;
			}

			if (HowsHitMeChar.WhosNearest == "Wooden")
			{
				// Last stop at 342 degrees, 18 short of a full turn, so the twenty stops divide
				// the circle evenly.
				Player.transform.rotation = Quaternion.Slerp (Player.transform.rotation, Quaternion.Euler (0, 342 , 0), Time.deltaTime * speed);
				WhichCharacterOn = 20;
			}
		}

		// Unity also reports a lifted touch as mouse button 0 while its mouse simulation from
		// touches is on, so this handles both mouse and finger release.
		if (Input.GetMouseButtonUp (0))
		{
			swiping = false;
			CanShot = false;
			// Starts the easing toward the nearest stop from the next frame, and allows
			// WaitDisplayButtons to show the panel.
			ChangeAngle = true;
			// Rechecks the all-unlocked state after each release, so purchases made since the last
			// check are picked up.
			IsAllUnlocked();
			StartCoroutine (WaitDisplayButtons ());
		}

		// Chooses the button layout from two stored values: whether the index is owned (1) and
		// whether it is the selected one. If a key holds 0 while "CharacterSelected" equals the
		// index, or holds any value other than 0 or 1, no branch runs and the buttons keep their
		// previous state.
		if(PlayerPrefs.GetInt("UnlockedCharacter" + WhichCharacterOn) == 1 && PlayerPrefs.GetInt("CharacterSelected") == WhichCharacterOn)
		{
			isSelectedChar();
		}
		else if(PlayerPrefs.GetInt("UnlockedCharacter" + WhichCharacterOn) == 1 && PlayerPrefs.GetInt("CharacterSelected") != WhichCharacterOn)
		{
			notSelectedChar();
		}
		else if(PlayerPrefs.GetInt("UnlockedCharacter" + WhichCharacterOn) == 0 && PlayerPrefs.GetInt("CharacterSelected") != WhichCharacterOn)
		{
			lockedChar();
		}
	}

	/// <summary>
	/// Delays showing the purchase panel until the snap has had 0.5 seconds to settle. Each release
	/// starts its own copy, and each copy checks the flag independently when it wakes.
	/// </summary>
	IEnumerator WaitDisplayButtons() 
	{
		yield return new WaitForSeconds (0.5f);
		// If a new touch began outside the UI during the wait, ChangeAngle is false and the panel
		// stays hidden.
		if (ChangeAngle == true) 
		{
			PurchasePanel.SetActive (true);
		}
	}

	/// <summary>
	/// Layout for an owned character that is already the selected one. The select button shows the
	/// Selected tint and the Localise.Selected label, and every purchase button is hidden because
	/// there is nothing left to buy. Update calls this every frame while the condition holds.
	/// </summary>
	void isSelectedChar()
	{
		SelectButton.SetActive (true); 
		SelectButton.GetComponent<Button>().interactable = true;
		SelectButton.GetComponent<Image>().color = Selected;
		SelectText.text = Localise.Selected;
		SelectText.color = WhiteCol;

		BuyWithCoinsButton.SetActive(false);
		BuyWithIAPButton2.SetActive(false);
		BuyWithIAPButton3.SetActive(false);
		BuyWithIAPButton4.SetActive(false);
		BuyWithIAPButton5.SetActive(false);
		BuyWithIAPButton6.SetActive(false);
		BuyWithIAPButton7.SetActive(false);
		BuyWithIAPButton8.SetActive(false);
		BuyWithIAPButton9.SetActive(false);
		BuyWithIAPButton10.SetActive(false);
		BuyWithIAPButton11.SetActive(false);
		BuyWithIAPButton12.SetActive(false);
		BuyWithIAPButton13.SetActive(false);
		BuyWithIAPButton14.SetActive(false);
		BuyWithIAPButton15.SetActive(false);
		BuyWithIAPButton16.SetActive(false);
		BuyWithIAPButton17.SetActive(false);
		BuyWithIAPButton18.SetActive(false);
		BuyWithIAPButton19.SetActive(false);
		BuyWithIAPButton20.SetActive(false);
	}
	/// <summary>
	/// Layout for an owned character that is not the current selection. It matches isSelectedChar
	/// except for the NotSelected tint and the Localise.Select label.
	/// </summary>
	void notSelectedChar()
	{
		SelectButton.SetActive (true); 
		SelectButton.GetComponent<Button>().interactable = true;
		SelectButton.GetComponent<Image>().color = NotSelected;
		SelectText.text = Localise.Select;

		SelectText.color = WhiteCol;

		BuyWithCoinsButton.SetActive(false);
		BuyWithIAPButton2.SetActive(false);
		BuyWithIAPButton3.SetActive(false);
		BuyWithIAPButton4.SetActive(false);
		BuyWithIAPButton5.SetActive(false);
		BuyWithIAPButton6.SetActive(false);
		BuyWithIAPButton7.SetActive(false);
		BuyWithIAPButton8.SetActive(false);
		BuyWithIAPButton9.SetActive(false);
		BuyWithIAPButton10.SetActive(false);
		BuyWithIAPButton11.SetActive(false);
		BuyWithIAPButton12.SetActive(false);
		BuyWithIAPButton13.SetActive(false);
		BuyWithIAPButton14.SetActive(false);
		BuyWithIAPButton15.SetActive(false);
		BuyWithIAPButton16.SetActive(false);
		BuyWithIAPButton17.SetActive(false);
		BuyWithIAPButton18.SetActive(false);
		BuyWithIAPButton19.SetActive(false);
		BuyWithIAPButton20.SetActive(false);

	}
	/// <summary>
	/// Layout for a character not yet owned. It hides the select button, shows the diamond purchase
	/// button with its affordability state, then shows only the purchase button for this index.
	/// </summary>
	void lockedChar()
	{
		SelectButton.SetActive(false);
		SelectText.color = FadedText;

		// The 200 threshold matches what BuyWithCoins deducts. A total of 150 gives a disabled
		// button with greyed price and icon; 200 or more enables it in WhiteColDiamond.
		if(PlayerPrefs.GetInt ("DiamondTotal") < 200)
		{
			BuyWithCoinsButton.GetComponent<Button>().interactable = false;
			CoinsPrice.color = FadedText;
			CoinsImage.color = FadedText;
		}
		else if(PlayerPrefs.GetInt ("DiamondTotal") >= 200)
		{
			BuyWithCoinsButton.GetComponent<Button>().interactable = true;
			CoinsPrice.color = WhiteColDiamond;
			CoinsImage.color = WhiteColDiamond;
		}

		// The button is shown even when it cannot be afforded, so the price stays visible in its
		// greyed state.
		BuyWithCoinsButton.SetActive(true);

		// Each block below turns on button N and turns off the other eighteen. For example, index
		// 7 leaves only BuyWithIAPButton7 visible. Index 1 has no block, so for it the purchase
		// buttons stay as they were last set.
		if (PlayerPrefs.GetInt ("UnlockedCharacter" + WhichCharacterOn) == 0) 
		{
			if (WhichCharacterOn == 2) 
			{
				BuyWithIAPButton2.SetActive (true);
				BuyWithIAPButton3.SetActive(false);
				BuyWithIAPButton4.SetActive(false);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive(false);
				BuyWithIAPButton7.SetActive(false);
				BuyWithIAPButton8.SetActive(false);
				BuyWithIAPButton9.SetActive(false);
				BuyWithIAPButton10.SetActive(false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);

			}

			if (WhichCharacterOn == 3) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (true);
				BuyWithIAPButton4.SetActive(false);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive(false);
				BuyWithIAPButton7.SetActive(false);
				BuyWithIAPButton8.SetActive(false);
				BuyWithIAPButton9.SetActive(false);
				BuyWithIAPButton10.SetActive(false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);

			}
			if (WhichCharacterOn == 4) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive(true);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive(false);
				BuyWithIAPButton7.SetActive(false);
				BuyWithIAPButton8.SetActive(false);
				BuyWithIAPButton9.SetActive(false);
				BuyWithIAPButton10.SetActive(false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 5) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive(true);
				BuyWithIAPButton6.SetActive(false);
				BuyWithIAPButton7.SetActive(false);
				BuyWithIAPButton8.SetActive(false);
				BuyWithIAPButton9.SetActive(false);
				BuyWithIAPButton10.SetActive(false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 6) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive (false);
				BuyWithIAPButton6.SetActive(true);
				BuyWithIAPButton7.SetActive(false);
				BuyWithIAPButton8.SetActive(false);
				BuyWithIAPButton9.SetActive(false);
				BuyWithIAPButton10.SetActive(false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 7) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive (false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive(true);
				BuyWithIAPButton8.SetActive(false);
				BuyWithIAPButton9.SetActive(false);
				BuyWithIAPButton10.SetActive(false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 8) 

			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive (false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive(true);
				BuyWithIAPButton9.SetActive(false);
				BuyWithIAPButton10.SetActive(false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 9) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive (false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive(true);
				BuyWithIAPButton10.SetActive(false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 10) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive (false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive(true);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 11) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive (false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive (false);
				BuyWithIAPButton11.SetActive(true);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 12) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive (false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive (false);
				BuyWithIAPButton11.SetActive (false);
				BuyWithIAPButton12.SetActive(true);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 13) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive (false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(true);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 14) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive (false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(true);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 15) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive (false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(true);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 16) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive (false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(true);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 17) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive (false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(true);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 18) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive (false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(true);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 19) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive (false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(true);
				BuyWithIAPButton20.SetActive(false);
			}
			if (WhichCharacterOn == 20) 
			{
				BuyWithIAPButton2.SetActive (false);
				BuyWithIAPButton3.SetActive (false);
				BuyWithIAPButton4.SetActive (false);
				BuyWithIAPButton5.SetActive(false);
				BuyWithIAPButton6.SetActive (false);
				BuyWithIAPButton7.SetActive (false);
				BuyWithIAPButton8.SetActive (false);
				BuyWithIAPButton9.SetActive (false);
				BuyWithIAPButton10.SetActive (false);
				BuyWithIAPButton11.SetActive(false);
				BuyWithIAPButton12.SetActive(false);
				BuyWithIAPButton13.SetActive(false);
				BuyWithIAPButton14.SetActive(false);
				BuyWithIAPButton15.SetActive(false);
				BuyWithIAPButton16.SetActive(false);
				BuyWithIAPButton17.SetActive(false);
				BuyWithIAPButton18.SetActive(false);
				BuyWithIAPButton19.SetActive(false);
				BuyWithIAPButton20.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Grants the current character, makes it the selection and takes 200 from "DiamondTotal". It
	/// depends on lockedChar having enabled the button only at a total of 200 or more. For example,
	/// 350 becomes 150. On the next frame Update finds the index owned and selected and switches to
	/// isSelectedChar.
	/// </summary>
	public void BuyWithCoins()
	{
		PlayerPrefs.SetInt("UnlockedCharacter" + WhichCharacterOn, 1);
		PlayerPrefs.SetInt("CharacterSelected", WhichCharacterOn);

		PlayerPrefs.SetInt("DiamondTotal", PlayerPrefs.GetInt("DiamondTotal") - 200);
		// Called right after the unlock is written, so buying the last missing item sets
		// "UnlockedAll" immediately.
		IsAllUnlocked();
	}
	/// <summary>
	/// Stores the current index as the chosen character. On the next frame the owned-and-selected
	/// branch in Update takes over, and the select button gets the Selected tint and label.
	/// </summary>
	public void SelectThisCharacter ()
	{
		PlayerPrefs.SetInt("CharacterSelected", WhichCharacterOn);

	}

	/// <summary>
	/// Sets "UnlockedAll" to 1 only when all twenty "UnlockedCharacterN" keys and all twenty
	/// "UnlockedBikeN" keys equal 1. A single key at 0, or missing, means nothing is written. The
	/// flag is only ever set here, never cleared.
	/// </summary>
	void IsAllUnlocked()
	{
		if (PlayerPrefs.GetInt ("UnlockedCharacter1") == 1
		    && PlayerPrefs.GetInt ("UnlockedCharacter6") == 1
		    && PlayerPrefs.GetInt ("UnlockedCharacter11") == 1
		    && PlayerPrefs.GetInt ("UnlockedCharacter2") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter7") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter12") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter3") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter8") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter13") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter4") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter9") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter14") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter5") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter10") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter15") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter16") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter17") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter18") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter19") == 1
			&& PlayerPrefs.GetInt ("UnlockedCharacter20") == 1

			&& PlayerPrefs.GetInt ("UnlockedBike1") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike2") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike7") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike12") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike3") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike8") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike13") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike4") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike9") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike14") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike5") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike10") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike15") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike6") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike11") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike16") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike17") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike18") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike19") == 1
			&& PlayerPrefs.GetInt ("UnlockedBike20") == 1
			)

		{
			PlayerPrefs.SetInt("UnlockedAll", 1);
		}
	}

	/// <summary>
	/// Loads the scene named in GameManager.WhereWasI. An empty name is replaced by "LevelSelect"
	/// and written back to the shared static, so later readers see that value too.
	/// </summary>
	public void BackToWhereICameFrom()
	{
		if(GameManager.WhereWasI == "")
		{
			GameManager.WhereWasI = "LevelSelect";
		}
		SceneManager.LoadScene(GameManager.WhereWasI);
	}
}
