// Stand-in for the Unity engine (not the real engine): assets, physics parts, saved preferences and
// the UI components that the game's scripts call. Art is blank: a Sprite or Font is only a name.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Font : Object { }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Collider : Component
    {
        public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
    }

    // Moves by its velocity each physics step; a force changes the velocity over that step.
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;
        public void AddForce(Vector3 force) => velocity = velocity + force / mass * Time.deltaTime;
    }

    // Kept in memory: a new process is a fresh install.
    public static class PlayerPrefs
    {
        internal static SortedDictionary<string, object> saved = new SortedDictionary<string, object>();
        public static int GetInt(string key) => saved.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => saved[key] = value;
        public static string GetString(string key) => saved.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetString(string key, string value) => saved[key] = value;
        /// <summary>Host API: every saved key and value.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All => saved;
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}
