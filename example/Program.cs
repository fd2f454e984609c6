// The start: plays the engine's part. It loads MainMenu, then reads one command a line from standard
// input (see README.md) and runs frames, touches, clicks and contacts as the player asks.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// One step of Engine.Frame and Engine.Run, taken as 60 frames per second.
    /// </summary>
    const float FrameTime = 1f / 60f;

    public static void Start()
    {
        Scenes.Register();
        SceneManager.LoadScene("MainMenu");
        // Unity finishes a LoadScene only at the next frame, so one frame runs before the active
        // scene's name is printed.
        Engine.Frame(FrameTime);
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
    }

    public static void Execute(string line)
    {
        // Runs of spaces count as one separator, and a blank line gives no words.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # do nothing, so input files can carry notes.
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        // Taken before the command so that any scene change it causes is reported below.
        string scene = SceneManager.GetActiveScene().name;
        try
        {
            switch (words[0])
            {
                case "wait": Engine.Run(Number(words[1])); break;
                case "press": Engine.Press(Number(words[1]), Number(words[2]), words.Length > 3 && words[3] == "ui"); break;
                case "move": Engine.Move(Number(words[1]), Number(words[2])); break;
                case "release": Engine.Release(); break;
                // Press and release each get their own frame, so scripts see the button go down
                // and come up in different Updates.
                case "tap":
                    Engine.Press(Number(words[1]), Number(words[2]));
                    Engine.Frame(FrameTime);
                    Engine.Release();
                    Engine.Frame(FrameTime);
                    break;
                case "click":
                    if (!Engine.Click(Found(words[1]))) Console.WriteLine(words[1] + " is not an interactable button");
                    break;
                case "enter":
                case "exit": Engine.Contact(Found(words[1]), Found(words[2]), words[0] == "enter"); break;
                case "show": Show(); break;
                case "prefs":
                    foreach (KeyValuePair<string, object> pref in PlayerPrefs.All) Console.WriteLine(pref.Key + " = " + pref.Value);
                    break;
                default: Console.WriteLine("unknown command: " + words[0]); break;
            }
        }
        catch (Exception e)
        {
            // A command with too few words ends up here as IndexOutOfRangeException; a bad number
            // gives the parse message. Either way the loop goes on to the next line.
            Console.WriteLine("error: " + (e is IndexOutOfRangeException ? "missing argument" : e.Message));
        }
        if (SceneManager.GetActiveScene().name != scene) Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Parsed with the invariant culture, so "0.5" is read as a half under any culture.
    /// </summary>
    static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

    static GameObject Found(string name) => Engine.Find(name) ?? throw new ArgumentException("no active object " + name);

    // What a player would see: each active object with its text, image, button, alpha and place.
    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (GameObject o in Engine.Objects)
            if (o.transform.parent == null) Show(o, "");
    }

    static void Show(GameObject o, string indent)
    {
        var parts = new List<string> { indent + o.name };
        if (o.GetComponent<Text>() is Text text)
            parts.Add("text=\"" + text.text.Replace("\n", "\\n") + "\" size=" + text.fontSize + Tint(text.color));
        if (o.GetComponent<TextMesh>() is TextMesh mesh) parts.Add("text=\"" + mesh.text + "\"");
        if (o.GetComponent<Image>() is Image image) parts.Add("image=" + (image.sprite == null ? "none" : image.sprite.name) + Tint(image.color));
        if (o.GetComponent<Button>() is Button button) parts.Add(button.interactable ? "button=on" : "button=off");
        if (o.GetComponent<CanvasGroup>() is CanvasGroup group) parts.Add("alpha=" + group.alpha.ToString("0.##"));
        if (o.transform.position != Vector3.zero) parts.Add("pos=" + o.transform.position);
        Quaternion r = o.transform.rotation;
        // This reads the turn about y only. At 90 degrees y = w = 0.7071, atan2 gives 45, and
        // doubled that is 90. A w of nearly ±1 means no turn, so nothing is printed.
        if (Math.Abs(r.w) < 0.99999f) parts.Add("turn=" + (2 * Math.Atan2(r.y, r.w) * 180 / Math.PI).ToString("0.#"));
        if (o.transform.localScale != Vector3.one) parts.Add("scale=" + o.transform.localScale);
        Console.WriteLine(string.Join(" ", parts));
        foreach (GameObject child in Engine.Objects)
            if (child.transform.parent == o.transform) Show(child, indent + "  ");
    }

    /// <summary>
    /// The colours are compared as printed text, so a colour that prints the same as white shows no
    /// colour.
    /// </summary>
    static string Tint(Color c) => c.ToString() == Color.white.ToString() ? "" : " color=" + c;
}

public static class Program
{
    public static void Main()
    {
        // Numbers are read and written the same way whatever LANG says; LANG still picks the UI language.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Host.Start();
        string line;
        // ReadLine gives null at the end of input, which ends the program.
        while ((line = Console.ReadLine()) != null)
        {
            // Redirected input is echoed so the output reads as a transcript; a blank line is not
            // echoed.
            if (Console.IsInputRedirected && line.Trim() != "") Console.WriteLine("> " + line);
            Host.Execute(line);
        }
    }
}
