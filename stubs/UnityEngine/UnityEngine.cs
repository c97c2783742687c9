// A plain stand-in for the Unity engine, which can't be had here: only the members that the level
// scripts use, under Unity's own names, and the host's part (Host) that plays a scene's frames.
// There is no physics, rendering or asset loading; trigger contacts are sent by whoever plays the
// scene, as the physics engine would deliver them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // An active copy of the original with copies of its components, played from the next frame.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is MonoBehaviour behaviour) behaviour.awoken = behaviour.started = false;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            Host.Later(time, () => Host.Call(this, methodName, null), (this, methodName));
        }

        public void CancelInvoke(string methodName)
        {
            Host.waiting.RemoveAll(w => Equals(w.invoke, (this, methodName)));
        }

        // Runs to the first yield at once; a WaitForSeconds resumes it in a later frame.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                Host.Later((routine.Current as WaitForSeconds)?.seconds ?? 0, () => StartCoroutine(routine));
        }

        public static void print(object message) { Debug.Log(message); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.objects.Find(o => o.activeSelf && o.tag == tag);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList()) Host.Call(behaviour, methodName, value);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        // Turns the forward (z) axis toward the target, with no roll.
        public void LookAt(Transform target)
        {
            float x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
            float yaw = MathF.Atan2(x, z) / 2, pitch = -MathF.Atan2(y, MathF.Sqrt(x * x + z * z)) / 2;
            rotation = new Quaternion(MathF.Cos(yaw) * MathF.Sin(pitch), MathF.Sin(yaw) * MathF.Cos(pitch),
                -MathF.Sin(yaw) * MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));
        }
    }

    public class Collider : Component { }

    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public string lastPlayed;

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out var value) && value; }
        public void Play(string stateName) { lastPlayed = stateName; }
    }

    public class AudioClip : Object { }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Time
    {
        public static float timeScale = 1;
        internal static float frameLength;
        public static float deltaTime { get { return frameLength * timeScale; } }
        public static float smoothDeltaTime { get { return deltaTime; } }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) { return ints.TryGetValue(key, out var value) ? value : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteKey(string key) { ints.Remove(key); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // The host's part, no Unity API: the scene's objects, its frames, and the Invokes and
    // coroutines that wait on scaled time.
    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<(float due, int frame, Action run, object invoke)> waiting = new List<(float, int, Action, object)>();
        static float now;
        static int frames;

        // An empty scene, with time and audio back to where they start.
        public static void NewScene()
        {
            objects.Clear();
            waiting.Clear();
            now = 0;
            frames = 0;
            Time.timeScale = 1;
            Time.frameLength = 0;
            AudioListener.volume = 1;
        }

        // Plays count frames of the given length: Awake, Start before the first Update, Update,
        // then time moves on and what is due runs.
        public static void Frame(float seconds, int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                frames++;
                Time.frameLength = seconds;
                var behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
                foreach (var b in behaviours.Where(b => !b.awoken && b.gameObject.activeSelf))
                {
                    b.awoken = true;
                    Call(b, "Awake", null);
                }
                foreach (var b in behaviours.Where(b => !b.started && b.enabled && b.gameObject.activeSelf))
                {
                    b.started = true;
                    Call(b, "Start", null);
                }
                foreach (var b in behaviours.Where(b => b.started && b.enabled && b.gameObject.activeSelf))
                    Call(b, "Update", null);
                now += Time.deltaTime;
                foreach (var due in waiting.Where(w => w.frame < frames && w.due <= now).ToList())
                {
                    waiting.Remove(due);
                    due.run();
                }
            }
        }

        // An Invoke keeps its behaviour and method name, so that CancelInvoke finds it.
        internal static void Later(float seconds, Action run, object invoke = null) { waiting.Add((now + seconds, frames, run, invoke)); }

        // Calls a method by name, private too, with the value where it takes one.
        internal static void Call(MonoBehaviour target, string methodName, object value)
        {
            var method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
        public int resizeTextMaxSize;
    }

    public class Image : Behaviour
    {
        float fill;
        public float fillAmount { get { return fill; } set { fill = Math.Clamp(value, 0f, 1f); } }
    }
}

namespace UnityEngine.SceneManagement
{
    // Two scripts import this namespace and call nothing in it.
    public static class SceneManager { }
}
