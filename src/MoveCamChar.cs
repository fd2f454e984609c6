/*
 * Drives a horizontal carousel of 50 slots spaced 12 units apart on x, from 0 to 588, by moving
 * the Player object. OnEnable reads the saved WhichLevel, places Player and the snap target
 * closestObject on that slot, and shows the saved diamond and star totals. Each frame, Update
 * either glides Player toward closestObject or, during a touch drag, moves it with the finger.
 * When a drag ends, gliding resumes toward whatever closestObject holds, and WhichLNum triggers
 * rewrite that value on each trigger entry. Arriving on a slot sets CharNumber, which the public
 * button methods save back to PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MoveCamChar : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by every MoveCamChar instance and outlives scene loads; OnEnable
	/// resets it to false. While it is true, Update stops gliding Player toward closestObject.
	/// </summary>
	public static bool swiping = false;

	public GameObject Player;
	/// <summary>
	/// Pointer x in screen pixels when the current touch began; paired with PlayerX to turn drag
	/// distance into a new Player x.
	/// </summary>
	public float GetStartX;
	/// <summary>
	/// Pixel distance dragged, start minus current, so dragging left gives a positive value and
	/// moves Player to higher x.
	/// </summary>
	public float NewX;
	public float PlayerX;
	public GameObject Canvas;
	/// <summary>
	/// Target point that Update glides Player toward while not swiping. OnEnable sets it to the
	/// saved slot, and WhichLNum overwrites it on each trigger entry.
	/// </summary>
	public Vector3 closestObject;
	/// <summary>
	/// 1-based slot number; slot n sits at x = (n - 1) * 12. It changes only in OnEnable or when
	/// Player rests exactly on a slot.
	/// </summary>
	public int CharNumber;
	/// <summary>
	/// Holds the raw saved value, read before the 0-to-1 default below, so it can be 0 on first
	/// run.
	/// </summary>
	public int ShowWhatLevel;
	public Text CoinsTotal;
    public Text StarsTotal;
    /// <summary>
    /// Summed again from 0 by CountStars on every enable.
    /// </summary>
    public int WeGotStars = 0;
    public GameObject[] TheHoops;
	
	/// <summary>
	/// Runs each time the object is enabled, so totals and position are refreshed from PlayerPrefs
	/// on every re-entry, not only at scene load.
	/// </summary>
	void OnEnable()
	{
        // Must run before the star text is built, because that text reads WeGotStars.
        CountStars();

        CoinsTotal.text = PlayerPrefs.GetInt("DiamondTotal").ToString();
        // The 150 denominator matches the 150 level keys that CountStars sums.
        StarsTotal.text = WeGotStars.ToString()+"/150";

		ShowWhatLevel = PlayerPrefs.GetInt("WhichLevel");

		// A missing WhichLevel key reads as 0; storing 1 makes the first slot the default before
		// the slot checks below read the key again.
		if (PlayerPrefs.GetInt ("WhichLevel") == 0) {
			PlayerPrefs.SetInt ("WhichLevel", 1);
		
		}
		// Clears any drag state left in the static flag so Update glides at once.
		swiping = false;

		// Each block maps level n to x = (n - 1) * 12 with fixed y 9.03 and z -13.9; for example,
		// level 3 gives x 24. Player is placed there instantly and the same point becomes the
		// glide target, so nothing moves on the first frame. A saved value outside 1..50 matches
		// no block and leaves position, target and CharNumber at their inspector or previous
		// values.
		if(PlayerPrefs.GetInt("WhichLevel") == 1){
			closestObject = new Vector3 (0, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (0, 9.03f, -13.9f);
			CharNumber = 1;
	
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 2){
			closestObject = new Vector3 (12, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (12, 9.03f, -13.9f);
			CharNumber = 2;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 3){
			closestObject = new Vector3 (24, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (24, 9.03f, -13.9f);
			CharNumber = 3;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 4){
			closestObject = new Vector3 (36, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (36, 9.03f, -13.9f);
			CharNumber = 4;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 5){
			closestObject = new Vector3 (48, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (48, 9.03f, -13.9f);
			CharNumber = 5;
		}

			if(PlayerPrefs.GetInt("WhichLevel") == 6){
			closestObject = new Vector3 (60, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (60, 9.03f, -13.9f);
			CharNumber = 6;
	
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 7){
			closestObject = new Vector3 (72, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (72, 9.03f, -13.9f);
			CharNumber = 7;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 8){
			closestObject = new Vector3 (84, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (84, 9.03f, -13.9f);
			CharNumber = 8;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 9){
			closestObject = new Vector3 (96, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (96, 9.03f, -13.9f);
			CharNumber = 9;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 10){
			closestObject = new Vector3 (108, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (108, 9.03f, -13.9f);
			CharNumber = 10;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 11){
			closestObject = new Vector3 (120, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (120, 9.03f, -13.9f);
			CharNumber = 11;
	
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 12){
			closestObject = new Vector3 (132, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (132, 9.03f, -13.9f);
			CharNumber = 12;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 13){
			closestObject = new Vector3 (144, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (144, 9.03f, -13.9f);
			CharNumber = 13;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 14){
			closestObject = new Vector3 (156, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (156, 9.03f, -13.9f);
			CharNumber = 14;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 15){
			closestObject = new Vector3 (168, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (168, 9.03f, -13.9f);
			CharNumber = 15;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 16){
			closestObject = new Vector3 (180, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (180, 9.03f, -13.9f);
			CharNumber = 16;
	
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 17){
			closestObject = new Vector3 (192, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (192, 9.03f, -13.9f);
			CharNumber = 17;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 18){
			closestObject = new Vector3 (204, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (204, 9.03f, -13.9f);
			CharNumber = 18;
		}
	
		if(PlayerPrefs.GetInt("WhichLevel") == 19){
			closestObject = new Vector3 (216, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (216, 9.03f, -13.9f);
			CharNumber = 19;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 20){
			closestObject = new Vector3 (228, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (228, 9.03f, -13.9f);
			CharNumber = 20;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 21){
			closestObject = new Vector3 (240, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (240, 9.03f, -13.9f);
			CharNumber = 21;
	
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 22){
			closestObject = new Vector3 (252, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (252, 9.03f, -13.9f);
			CharNumber = 22;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 23){
			closestObject = new Vector3 (264, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (264, 9.03f, -13.9f);
			CharNumber = 23;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 24){
			closestObject = new Vector3 (276, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (276, 9.03f, -13.9f);
			CharNumber = 24;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 25){
			closestObject = new Vector3 (288, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (288, 9.03f, -13.9f);
			CharNumber = 25;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 26){
			closestObject = new Vector3 (300, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (300, 9.03f, -13.9f);
			CharNumber = 26;
	
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 27){
			closestObject = new Vector3 (312, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (312, 9.03f, -13.9f);
			CharNumber = 27;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 28){
			closestObject = new Vector3 (324, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (324, 9.03f, -13.9f);
			CharNumber = 28;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 29){
			closestObject = new Vector3 (336, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (336, 9.03f, -13.9f);
			CharNumber = 29;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 30){
			closestObject = new Vector3 (348, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (348, 9.03f, -13.9f);
			CharNumber = 30;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 31){
			closestObject = new Vector3 (360, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (360, 9.03f, -13.9f);
			CharNumber = 31;
	
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 32){
			closestObject = new Vector3 (372, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (372, 9.03f, -13.9f);
			CharNumber = 32;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 33){
			closestObject = new Vector3 (384, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (384, 9.03f, -13.9f);
			CharNumber = 33;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 34){
			closestObject = new Vector3 (396, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (396, 9.03f, -13.9f);
			CharNumber = 34;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 35){
			closestObject = new Vector3 (408, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (408, 9.03f, -13.9f);
			CharNumber = 35;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 36){
			closestObject = new Vector3 (420, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (420, 9.03f, -13.9f);
			CharNumber = 36;
	
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 37){
			closestObject = new Vector3 (432, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (432, 9.03f, -13.9f);
			CharNumber = 37;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 38){
			closestObject = new Vector3 (444, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (444, 9.03f, -13.9f);
			CharNumber = 38;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 39){
			closestObject = new Vector3 (456, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (456, 9.03f, -13.9f);
			CharNumber = 39;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 40){
			closestObject = new Vector3 (468, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (468, 9.03f, -13.9f);
			CharNumber = 40;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 41){
			closestObject = new Vector3 (480, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (480, 9.03f, -13.9f);
			CharNumber = 41;
	
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 42){
			closestObject = new Vector3 (492, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (492, 9.03f, -13.9f);
			CharNumber = 42;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 43){
			closestObject = new Vector3 (504, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (504, 9.03f, -13.9f);
			CharNumber = 43;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 44){
			closestObject = new Vector3 (516, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (516, 9.03f, -13.9f);
			CharNumber = 44;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 45){
			closestObject = new Vector3 (528, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (528, 9.03f, -13.9f);
			CharNumber = 45;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 46){
			closestObject = new Vector3 (540, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (540, 9.03f, -13.9f);
			CharNumber = 46;
	
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 47){
			closestObject = new Vector3 (552, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (552, 9.03f, -13.9f);
			CharNumber = 47;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 48){
			closestObject = new Vector3 (564, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (564, 9.03f, -13.9f);
			CharNumber = 48;
		}

		if(PlayerPrefs.GetInt("WhichLevel") == 49){
			closestObject = new Vector3 (576, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (576, 9.03f, -13.9f);
			CharNumber = 49;
		}

		// Last slot: level 50 gives x 588, which is also the upper limit of the drag range test in
		// Update.
		if(PlayerPrefs.GetInt("WhichLevel") == 50){
			closestObject = new Vector3 (588, 9.03f, -13.9f);
			Player.transform.position = new Vector3 (588, 9.03f, -13.9f);
			CharNumber = 50;
		}

	}

	/// <summary>
	/// Per frame: glide when idle, record the touch start, follow the finger while it moves, end
	/// the drag on release, then derive CharNumber from where Player rests.
	/// </summary>
	void Update(){
		
		if (swiping == false) {
		
			// Moves 20 units per second, scaled by frame time. MoveTowards never overshoots, so
			// Player lands exactly on closestObject, which lets the equality checks below fire.
			// Crossing one 12-unit slot takes 0.6 seconds.
			var step = 20 * Time.deltaTime; // calculate distance to move
			Player.transform.position = Vector3.MoveTowards (Player.transform.position, closestObject, step);
		}
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				// The start position comes from Input.mousePosition, not the touch itself. PlayerX
				// snapshots Player x so the drag offset is applied to where Player was at touch
				// start rather than accumulating each frame.
				GetStartX = Input.mousePosition.x;
				PlayerX = Player.transform.position.x;
			}
		}
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				// Setting swiping keeps the glide above from fighting the finger on the following
				// frames.
				swiping = true;
				NewX = GetStartX - Input.mousePosition.x;

				// Drag movement applies only while Player x is within 0..588, the first and last
				// slot positions, tested before this frame's move.
				if (Player.transform.position.x >= 0) {
					if (Player.transform.position.x <= 588) {
						// Each 80 pixels of drag moves Player one unit. For example, a start at
						// pixel 500 and a current pixel of 340 give NewX 160 and x = PlayerX + 2.
						// y is reset to 9.03 and z is kept.
						Player.transform.position = new Vector3 (PlayerX + (NewX / 80), 9.03f, Player.transform.position.z);
					}
				}
			}
		}

		// Ends a drag on pointer release unless CheckMe.SelectedALevel is set; while that flag
		// stays true, swiping remains true and the glide stays off.
		if (Input.GetMouseButtonUp (0) && !CheckMe.SelectedALevel) {
			swiping = false;
		}

		// Unity's Vector3 == tests approximate equality, so these checks fire once the glide
		// settles on a slot. While Player is between slots, CharNumber keeps its last value. The
		// 50 checks follow the same x = (n - 1) * 12 layout as OnEnable.
		if (Player.transform.position == new Vector3 (0, 9.03f, -13.9f)) {
			CharNumber = 1;
		}

		if (Player.transform.position == new Vector3 (12, 9.03f, -13.9f)) {
			CharNumber = 2;
		}

		if (Player.transform.position == new Vector3 (24, 9.03f, -13.9f)) {
			CharNumber = 3;
		}

		if (Player.transform.position == new Vector3 (36, 9.03f, -13.9f)) {
			CharNumber = 4;
		}

		if (Player.transform.position == new Vector3 (48, 9.03f, -13.9f)) {
			CharNumber = 5;
		}

		if (Player.transform.position == new Vector3 (60, 9.03f, -13.9f)) {
			CharNumber = 6;
		}

		if (Player.transform.position == new Vector3 (72, 9.03f, -13.9f)) {
			CharNumber = 7;
		}

		if (Player.transform.position == new Vector3 (84, 9.03f, -13.9f)) {
			CharNumber = 8;
		}

		if (Player.transform.position == new Vector3 (96, 9.03f, -13.9f)) {
			CharNumber = 9;
		}

		if (Player.transform.position == new Vector3 (108, 9.03f, -13.9f)) {
			CharNumber = 10;
		}

		if (Player.transform.position == new Vector3 (120, 9.03f, -13.9f)) {
			CharNumber = 11;
		}

		if (Player.transform.position == new Vector3 (132, 9.03f, -13.9f)) {
			CharNumber = 12;
		}

		if (Player.transform.position == new Vector3 (144, 9.03f, -13.9f)) {
			CharNumber = 13;
		}

		if (Player.transform.position == new Vector3 (156, 9.03f, -13.9f)) {
			CharNumber = 14;
		}

		if (Player.transform.position == new Vector3 (168, 9.03f, -13.9f)) {
			CharNumber = 15;
		}

		if (Player.transform.position == new Vector3 (180, 9.03f, -13.9f)) {
			CharNumber = 16;
		}

		if (Player.transform.position == new Vector3 (192, 9.03f, -13.9f)) {
			CharNumber = 17;
		}

		if (Player.transform.position == new Vector3 (204, 9.03f, -13.9f)) {
			CharNumber = 18;
		}

		if (Player.transform.position == new Vector3 (216, 9.03f, -13.9f)) {
			CharNumber = 19;
		}

		if (Player.transform.position == new Vector3 (228, 9.03f, -13.9f)) {
			CharNumber = 20;
		}

		if (Player.transform.position == new Vector3 (240, 9.03f, -13.9f)) {
			CharNumber = 21;
		}

		if (Player.transform.position == new Vector3 (252, 9.03f, -13.9f)) {
			CharNumber = 22;
		}

		if (Player.transform.position == new Vector3 (264, 9.03f, -13.9f)) {
			CharNumber = 23;
		}

		if (Player.transform.position == new Vector3 (276, 9.03f, -13.9f)) {
			CharNumber = 24;
		}

		if (Player.transform.position == new Vector3 (288, 9.03f, -13.9f)) {
			CharNumber = 25;
		}

		if (Player.transform.position == new Vector3 (300, 9.03f, -13.9f)) {
			CharNumber = 26;
		}

		if (Player.transform.position == new Vector3 (312, 9.03f, -13.9f)) {
			CharNumber = 27;
		}

		if (Player.transform.position == new Vector3 (324, 9.03f, -13.9f)) {
			CharNumber = 28;
		}

		if (Player.transform.position == new Vector3 (336, 9.03f, -13.9f)) {
			CharNumber = 29;
		}

		if (Player.transform.position == new Vector3 (348, 9.03f, -13.9f)) {
			CharNumber = 30;
		}

		if (Player.transform.position == new Vector3 (360, 9.03f, -13.9f)) {
			CharNumber = 31;
		}

		if (Player.transform.position == new Vector3 (372, 9.03f, -13.9f)) {
			CharNumber = 32;
		}

		if (Player.transform.position == new Vector3 (384, 9.03f, -13.9f)) {
			CharNumber = 33;
		}

		if (Player.transform.position == new Vector3 (396, 9.03f, -13.9f)) {
			CharNumber = 34;
		}

		if (Player.transform.position == new Vector3 (408, 9.03f, -13.9f)) {
			CharNumber = 35;
		}

		if (Player.transform.position == new Vector3 (420, 9.03f, -13.9f)) {
			CharNumber = 36;
		}

		if (Player.transform.position == new Vector3 (432, 9.03f, -13.9f)) {
			CharNumber = 37;
		}

		if (Player.transform.position == new Vector3 (444, 9.03f, -13.9f)) {
			CharNumber = 38;
		}

		if (Player.transform.position == new Vector3 (456, 9.03f, -13.9f)) {
			CharNumber = 39;
		}

		if (Player.transform.position == new Vector3 (468, 9.03f, -13.9f)) {
			CharNumber = 40;
		}

		if (Player.transform.position == new Vector3 (480, 9.03f, -13.9f)) {
			CharNumber = 41;
		}

		if (Player.transform.position == new Vector3 (492, 9.03f, -13.9f)) {
			CharNumber = 42;
		}

		if (Player.transform.position == new Vector3 (504, 9.03f, -13.9f)) {
			CharNumber = 43;
		}

		if (Player.transform.position == new Vector3 (516, 9.03f, -13.9f)) {
			CharNumber = 44;
		}

		if (Player.transform.position == new Vector3 (528, 9.03f, -13.9f)) {
			CharNumber = 45;
		}

		if (Player.transform.position == new Vector3 (540, 9.03f, -13.9f)) {
			CharNumber = 46;
		}

		if (Player.transform.position == new Vector3 (552, 9.03f, -13.9f)) {
			CharNumber = 47;
		}

		if (Player.transform.position == new Vector3 (564, 9.03f, -13.9f)) {
			CharNumber = 48;
		}

		if (Player.transform.position == new Vector3 (576, 9.03f, -13.9f)) {
			CharNumber = 49;
		}

		if (Player.transform.position == new Vector3 (588, 9.03f, -13.9f)) {
			CharNumber = 50;
		}
	}

	/// <summary>
	/// Saves the slot Player last rested on as WhichLevel, so the next OnEnable places Player back
	/// on it.
	/// </summary>
	public void SelectThisChar(){
		PlayerPrefs.SetInt("WhichLevel", CharNumber); 

	}
	/// <summary>
	/// Sets the current slot's Character{n}Unlocked key to 1, selects that slot as WhichLevel, and
	/// deducts 500 from the CoinTotal key, all in PlayerPrefs; for CharNumber 7 the key is
	/// Character7Unlocked.
	/// </summary>
	public void CoinBuyhisChar(){
		PlayerPrefs.SetInt("Character" + CharNumber + "Unlocked", 1); 
		PlayerPrefs.SetInt("WhichLevel", CharNumber); 
		PlayerPrefs.SetInt("CoinTotal",PlayerPrefs.GetInt("CoinTotal") - 500); 
	}

    void CountStars()
    {
        WeGotStars = 0;
        // Adds the stored star counts from keys Level0Stars through Level149Stars; absent keys
        // read as 0, so unplayed levels add nothing.
        for (int i = 0; i < 150; i++)
        {
            WeGotStars = WeGotStars + PlayerPrefs.GetInt("Level" + i + "Stars");
        }
    }

	/// <summary>
	/// Loads the MainMenu scene by name, which requires that scene to be in the build settings.
	/// </summary>
	public void BackToMainMenu(){
		SceneManager.LoadScene("MainMenu");

	}

	public void GoToCharacterSelect(){
		// Set before loading HoopSelect so code in that scene can read where it came from; a
		// static field keeps its value across the load.
		GameManager.WhereWasI = "LevelSelect";	
		SceneManager.LoadScene("HoopSelect");

	}
	
}
