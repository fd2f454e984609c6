/*
 * Keeps a UI Text label showing one localized message. The Inspector picks the message through
 * WhichMessage, and the component copies the matching static string from Localise into the Text on
 * its own GameObject. Localise rewrites those statics for the detected language, so GetText only
 * reads them. The copy runs once in OnEnable, so a label that has just been switched on shows the
 * right text at once. It runs again in every Update, so a later language change reaches labels
 * already on screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetText : MonoBehaviour
{
	/// <summary>
	/// Each value names the Localise static string of the same name, and the two ladders below pair
	/// them one to one. Unity stores an enum field as its number, so inserting or reordering values
	/// here shifts the message that already-saved components show. Add new values at the end, with
	/// a matching Localise field and a branch in both Update and OnEnable.
	/// </summary>
	public enum State
	{
		 Welcome, TapHold, LiftFinger, TooSoon, LimitedHoops, TapContinue, GetOverPoles,
		BadLuckTryAgain, WellDoneReady,
		Tutorial, Select, BuyAll, Selected, DragMove, LevelFailed, KeepTrying, LevelComplete, NextGift,
 Skip, SkipTokens, SkipThisLevel, SkipsRequired, GetAToken, VideoRestart
		
	}

	/// <summary>
	/// Set in the Inspector. A field holds one value, so at most one branch in each ladder fires
	/// per call.
	/// </summary>
	public State WhichMessage;

	public Font OtherLang;

	private int doOnce;

	/// <summary>
	/// When true, neither Update nor OnEnable touches the text, so the label keeps whatever it
	/// already holds.
	/// </summary>
	public bool JustDoFont;

	public int NewFontSize = 40;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

		// Runs every frame and reads whatever Localise last wrote. Unity does not order Update
		// calls between scripts unless an execution order is set, so after a language change a
		// label may show the old string for one frame. The GameObject must carry a UI Text;
		// without one, GetComponent returns null and the assignment throws a
		// NullReferenceException.
		if (!JustDoFont)
		{
			if (WhichMessage == State.Welcome)
			{ gameObject.GetComponent<Text>().text = Localise.Welcome; }
			if (WhichMessage == State.TapHold)
			{ gameObject.GetComponent<Text>().text = Localise.TapHold; }
			if (WhichMessage == State.LiftFinger)
			{ gameObject.GetComponent<Text>().text = Localise.LiftFinger; }
			if (WhichMessage == State.TooSoon)
			{ gameObject.GetComponent<Text>().text = Localise.TooSoon; }
			if (WhichMessage == State.LimitedHoops)
			{ gameObject.GetComponent<Text>().text = Localise.LimitedHoops; }
			if (WhichMessage == State.TapContinue)
			{ gameObject.GetComponent<Text>().text = Localise.TapContinue; }
			if (WhichMessage == State.GetOverPoles)
			{ gameObject.GetComponent<Text>().text = Localise.GetOverPoles; }
			if (WhichMessage == State.BadLuckTryAgain)
			{ gameObject.GetComponent<Text>().text = Localise.BadLuckTryAgain; }
			if (WhichMessage == State.WellDoneReady)
			{ gameObject.GetComponent<Text>().text = Localise.WellDoneReady; }
			if (WhichMessage == State.Tutorial)
			{ gameObject.GetComponent<Text>().text = Localise.Tutorial; }
			if (WhichMessage == State.Select)
			{ gameObject.GetComponent<Text>().text = Localise.Select; }
			if (WhichMessage == State.BuyAll)
			{ gameObject.GetComponent<Text>().text = Localise.BuyAll; }
			if (WhichMessage == State.Selected)
			{ gameObject.GetComponent<Text>().text = Localise.Selected; }
			if (WhichMessage == State.DragMove)
			{ gameObject.GetComponent<Text>().text = Localise.DragMove; }
			if (WhichMessage == State.LevelFailed)
			{ gameObject.GetComponent<Text>().text = Localise.LevelFailed; }
			if (WhichMessage == State.KeepTrying)
			{ gameObject.GetComponent<Text>().text = Localise.KeepTrying; }
			if (WhichMessage == State.LevelComplete)
			{ gameObject.GetComponent<Text>().text = Localise.LevelComplete; }
			if (WhichMessage == State.NextGift)
			{ gameObject.GetComponent<Text>().text = Localise.NextGift; }
			if (WhichMessage == State.Skip)
			{ gameObject.GetComponent<Text>().text = Localise.Skip; }
			if (WhichMessage == State.SkipTokens)
			{ gameObject.GetComponent<Text>().text = Localise.SkipTokens; }
			if (WhichMessage == State.SkipThisLevel)
			{ gameObject.GetComponent<Text>().text = Localise.SkipThisLevel; }
			if (WhichMessage == State.SkipsRequired)
			{ gameObject.GetComponent<Text>().text = Localise.SkipsRequired; }
			if (WhichMessage == State.GetAToken)
			{ gameObject.GetComponent<Text>().text = Localise.GetAToken; }
			if (WhichMessage == State.VideoRestart)
			{ gameObject.GetComponent<Text>().text = Localise.VideoRestart; }
		}

    }

    /// <summary>
    /// Does the same lookup as Update once when the object is enabled, so the first rendered frame
    /// already shows the localized string rather than the text stored in the scene. The two ladders
    /// must be kept in step when messages are added.
    /// </summary>
    void OnEnable()
    {
        if (!JustDoFont)
        {
            if (WhichMessage == State.Welcome)
            { gameObject.GetComponent<Text>().text = Localise.Welcome; }
            if (WhichMessage == State.TapHold)
            { gameObject.GetComponent<Text>().text = Localise.TapHold; }
            if (WhichMessage == State.LiftFinger)
            { gameObject.GetComponent<Text>().text = Localise.LiftFinger; }
            if (WhichMessage == State.TooSoon)
            { gameObject.GetComponent<Text>().text = Localise.TooSoon; }
            if (WhichMessage == State.LimitedHoops)
            { gameObject.GetComponent<Text>().text = Localise.LimitedHoops; }
            if (WhichMessage == State.TapContinue)
            { gameObject.GetComponent<Text>().text = Localise.TapContinue; }
            if (WhichMessage == State.GetOverPoles)
            { gameObject.GetComponent<Text>().text = Localise.GetOverPoles; }
            if (WhichMessage == State.BadLuckTryAgain)
            { gameObject.GetComponent<Text>().text = Localise.BadLuckTryAgain; }
            if (WhichMessage == State.WellDoneReady)
            { gameObject.GetComponent<Text>().text = Localise.WellDoneReady; }
            if (WhichMessage == State.Tutorial)
            { gameObject.GetComponent<Text>().text = Localise.Tutorial; }
            if (WhichMessage == State.Select)
            { gameObject.GetComponent<Text>().text = Localise.Select; }
            if (WhichMessage == State.BuyAll)
            { gameObject.GetComponent<Text>().text = Localise.BuyAll; }
            if (WhichMessage == State.Selected)
            { gameObject.GetComponent<Text>().text = Localise.Selected; }
            if (WhichMessage == State.DragMove)
            { gameObject.GetComponent<Text>().text = Localise.DragMove; }
            if (WhichMessage == State.LevelFailed)
            { gameObject.GetComponent<Text>().text = Localise.LevelFailed; }
            if (WhichMessage == State.KeepTrying)
            { gameObject.GetComponent<Text>().text = Localise.KeepTrying; }
            if (WhichMessage == State.LevelComplete)
            { gameObject.GetComponent<Text>().text = Localise.LevelComplete; }
            if (WhichMessage == State.NextGift)
            { gameObject.GetComponent<Text>().text = Localise.NextGift; }
            if (WhichMessage == State.Skip)
            { gameObject.GetComponent<Text>().text = Localise.Skip; }
            if (WhichMessage == State.SkipTokens)
            { gameObject.GetComponent<Text>().text = Localise.SkipTokens; }
            if (WhichMessage == State.SkipThisLevel)
            { gameObject.GetComponent<Text>().text = Localise.SkipThisLevel; }
            if (WhichMessage == State.SkipsRequired)
            { gameObject.GetComponent<Text>().text = Localise.SkipsRequired; }
            if (WhichMessage == State.GetAToken)
            { gameObject.GetComponent<Text>().text = Localise.GetAToken; }
            if (WhichMessage == State.VideoRestart)
            { gameObject.GetComponent<Text>().text = Localise.VideoRestart; }
        }
    }


}//End of Script
