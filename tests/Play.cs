// Test helpers: a fresh launch of the game with the example's scenes, played through the example's
// own commands. Tests run one at a time because the engine stand-in is static.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static readonly string[] Shot = { "press 540 1000", "wait 0.5", "release", "wait 0.1" };
    /// <summary>The name of a thrown hoop: a copy of the selected character's, character 1 when none is saved.</summary>
    public static string Hoop => Scenes.Characters[Math.Max(1, PlayerPrefs.GetInt("CharacterSelected")) - 1] + "(Clone)";

    static Dictionary<FieldInfo, object> firstValues;

    /// <summary>
    /// A new process: every static of the game and the stand-ins back to its first value, with new
    /// empty collections and services.
    /// </summary>
    public static void Fresh()
    {
        bool first = firstValues == null;
        firstValues ??= new Dictionary<FieldInfo, object>();
        foreach (Assembly assembly in new[] { typeof(GameManager).Assembly, typeof(Engine).Assembly })
            foreach (Type type in assembly.GetTypes())
                foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (field.IsLiteral || field.IsInitOnly || type.IsGenericTypeDefinition) continue;
                    if (first) firstValues[field] = field.GetValue(null);
                    object value = firstValues[field];
                    if (value != null && !(value is string) && !(value is Delegate) && !value.GetType().IsValueType)
                        value = Activator.CreateInstance(value.GetType(), true);
                    field.SetValue(null, value);
                }
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
    }

    /// <summary>A fresh launch straight into a scene, with the tutorial passed and the given saved keys.</summary>
    public static void Launch(string scene, params (string key, int value)[] prefs)
    {
        Fresh();
        PlayerPrefs.SetInt("TutorialPassed", 1);
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        SceneManager.LoadScene(scene);
        Engine.Frame(1f / 60f);
    }

    /// <summary>Runs example commands and returns what they printed.</summary>
    public static string Do(params string[] lines)
    {
        TextWriter console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try { foreach (string line in lines) Host.Execute(line); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    public static string Scene => SceneManager.GetActiveScene().name;
    public static GameObject Find(string name) => Engine.Find(name);
    public static T Get<T>(string name) => Engine.Find(name).GetComponent<T>();
    public static string Text(string name) => Get<Text>(name).text;

    /// <summary>Plays Level1 to a pass: both poles and both diamonds with two of four hoops.</summary>
    public static void PassLevel(bool allDiamonds = true)
    {
        Do(Shot);
        Do("enter Pole1 " + Hoop, "enter Diamond1 " + Hoop);
        Do(Shot);
        Do("enter Pole2 " + Hoop, allDiamonds ? "enter Diamond2 " + Hoop : "wait 0", "wait 2.5");
    }

    /// <summary>Throws every hoop left without landing one, then waits for the fail panel.</summary>
    public static void FailLevel()
    {
        while (GameManager.HoopsThisLevelGlobal > 0) Do(Shot);
        Do("wait 4");
    }
}
