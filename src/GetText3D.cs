using UnityEngine;

/// <summary>
/// This is the in-world counterpart of GetText. It writes to a TextMesh on this object instead of a
/// UI Text, and currently offers only the drag hint.
/// </summary>
public class GetText3D : MonoBehaviour
{
	public enum State
	{ DragMove
		
	}

	/// <summary>
	/// Only DragMove exists, so every object using this script shows Localise.DragMove.
	/// </summary>
	public State WhichMessage;

	public Font OtherLang;

	private int doOnce;

	public bool JustDoFont;

	public int NewFontSize = 40;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{

		// The text is reassigned every frame so the in-world label follows a language change, just
		// as GetText does. It relies on a TextMesh being on this object.
		if (!JustDoFont)
		{
			if (WhichMessage == State.DragMove)
			{ gameObject.GetComponent<TextMesh>().text = Localise.DragMove; }
		}

    }

    /// <summary>
    /// This fills the TextMesh on activation, so it never shows its authored text for a frame
    /// before Update runs.
    /// </summary>
    void OnEnable()
    {
        if (!JustDoFont)
        {
            if (WhichMessage == State.DragMove)
            { gameObject.GetComponent<TextMesh>().text = Localise.DragMove; }
        }
    }


}//End of Script
