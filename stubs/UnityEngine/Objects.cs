// Stand-in for the Unity engine (not the real engine): objects, components and behaviours. Message
// methods (Awake, OnEnable, Start, Update, ...) are private and found by name, as Unity does; the
// frame that calls them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static void Destroy(Object obj) => Engine.doomed.Add(obj);

        public static void DontDestroyOnLoad(Object obj) => ((obj as GameObject) ?? ((Component)obj).gameObject).keep = true;

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
            foreach (Component c in original.components)
            {
                if (c is Transform) continue;
                var clone = (Component)c.Copy();
                clone.gameObject = copy;
                clone.woken = clone.started = false;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            return copy;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keep;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            var subtree = new List<GameObject>();
            transform.Collect(subtree);
            var before = subtree.ConvertAll(o => o.activeInHierarchy);
            active = value;
            for (int i = 0; i < subtree.Count; i++)
            {
                if (subtree[i].activeInHierarchy == before[i]) continue;
                foreach (Component c in subtree[i].components.ToArray())
                {
                    if (value) Engine.Wake(c);
                    else if (c is MonoBehaviour b && b.woken && b.enabled)
                    {
                        Engine.StopCoroutines(b);
                        Engine.Send(b, "OnDisable");
                    }
                }
            }
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.FindAll(o => o.tag == tag && o.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool woken, started;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal object Copy() => MemberwiseClone();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

        public void Translate(Vector3 translation) => position = position + rotation * translation;

        internal void Collect(List<GameObject> into)
        {
            into.Add(gameObject);
            foreach (Transform child in children) child.Collect(into);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (!woken || !gameObject.activeInHierarchy || !(this is MonoBehaviour b)) return;
                Engine.Send(b, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.repeats.Add(new Engine.Repeat { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForSecondsRealtime
    {
        internal readonly float seconds;
        public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
    }
}
