// Stand-in for the Unity engine: only the members that the game's scripts call, kept in memory,
// and PlayerLoop.RunFrame, with which a host plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        // The object joins the scene that is loaded now.
        public GameObject(string name = "")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.scene.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform parent) => parent.children.Add(this);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Runs the routine up to its first yield at once; PlayerLoop.RunFrame resumes it.
        public void StartCoroutine(IEnumerator routine) => PlayerLoop.Resume(routine);
    }

    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
    }

    public class AudioClip : Object
    {
    }

    // There is no sound here: each clip played is logged.
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log("AudioSource.PlayOneShot " + clip.name);
    }

    public class Camera : Behaviour
    {
        // The first camera of the loaded scene.
        public static Camera main => PlayerLoop.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct RaycastHit
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    // Kept in memory only; a missing key reads as 0 or an empty string.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => values.GetValueOrDefault(key) is int value ? value : 0;

        public static void SetInt(string key, int value) => values[key] = value;

        public static string GetString(string key) => values.GetValueOrDefault(key) as string ?? string.Empty;

        public static void SetString(string key, string value) => values[key] = value;

        public static void Save()
        {
        }

        public static void DeleteAll() => values.Clear();
    }

    // LinuxPlayer, the default, is neither of the mobile platforms.
    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; }

        public static string loadedLevelName { get; private set; } = string.Empty;

        // Ends the current scene at once, coroutines included; the host builds the next one.
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            PlayerLoop.scene = new List<GameObject>();
            PlayerLoop.coroutines.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        public static float timeScale { get; set; } = 1f;
    }

    public static class PlayerLoop
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(IEnumerator routine, double resumeAt)> coroutines = new List<(IEnumerator, double)>();
        static double now;

        /// <summary>
        /// Runs one frame of the given length: each enabled behaviour's Start, once, then its
        /// Update, then the coroutines whose wait has run out. A level loaded on the way ends the
        /// frame.
        /// </summary>
        public static void RunFrame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            List<GameObject> live = scene;
            List<MonoBehaviour> behaviours = live.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started).ToList())
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            behaviours.ForEach(b => Call(b, "Update"));
            var due = coroutines.Where(c => c.resumeAt <= now).ToList();
            coroutines.RemoveAll(due.Contains);
            foreach (var coroutine in due.Where(c => scene == live))
            {
                Resume(coroutine.routine);
            }

            void Call(MonoBehaviour behaviour, string method)
            {
                if (scene == live)
                {
                    behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
                }
            }
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add((routine, now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}
