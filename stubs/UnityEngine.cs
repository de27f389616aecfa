// Stand-in for the Unity engine (UnityEngine, .UI, .SceneManagement, .SocialPlatforms): the
// members the scripts call, and what the host needs to play the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);

        public void Set(float newX, float newY) => (x, y) = (newX, newY);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public void Set(float newX, float newY, float newZ) => (x, y, z) = (newX, newY, newZ);
    }

    public class GameObject
    {
        // The objects created since the last SceneManager.LoadScene.
        internal static List<GameObject> scene = new();

        public string name;
        /// <summary>
        /// Any string is accepted here, whereas Unity throws when a tag that is not defined in the
        /// project is assigned.
        /// </summary>
        public string tag;
        public bool activeSelf { get; private set; } = true;
        public Transform transform = new();
        private readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        /// <summary>
        /// Only the flag changes here; Unity also calls OnDisable and stops the object's coroutines
        /// when it is deactivated.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);

        // Calls the method, public or not, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                // A missing method is skipped silently, while Unity's SendMessage by default logs
                // an error when no component receives it.
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
    }

    public class Transform
    {
        /// <summary>
        /// These are fields here, so position.x can be assigned in place; in Unity they are
        /// properties that return copies, and such an assignment does not compile.
        /// </summary>
        public Vector3 position, eulerAngles;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class MonoBehaviour : Component
    {
        // Routines waiting, each with the time it is due.
        internal static List<(IEnumerator routine, float due)> waiting = new();

        public void StartCoroutine(IEnumerator routine) => Resume(routine);

        private static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waiting.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        // The engine's frame step for coroutines: resumes those due.
        public static void ResumeCoroutines()
        {
            foreach (var entry in waiting.FindAll(w => w.due <= Time.time))
            {
                waiting.Remove(entry);
                Resume(entry.routine);
            }
        }
    }

    public enum RigidbodyConstraints2D
    {
        None,
        FreezeRotation,
    }

    /// <summary>
    /// Gravity and motion are not simulated here as Unity's physics does; the host does both.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public float gravityScale = 1;
        public Vector2 velocity;
        public RigidbodyConstraints2D constraints;

        // One 0.02 s step of the force on a mass of 1.
        public void AddForce(Vector2 force) => velocity = new Vector2(velocity.x + force.x * 0.02f, velocity.y + force.y * 0.02f);
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Animator : Component
    {
        private readonly Dictionary<string, bool> parameters = new();

        public bool GetBool(string name) => parameters.GetValueOrDefault(name);

        public void SetBool(string name, bool value) => parameters[name] = value;

        public void SetTrigger(string name) => parameters[name] = true;
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public List<AudioClip> played = new();

        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public class Material
    {
        private readonly Dictionary<string, Vector2> offsets = new();

        public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;

        public Vector2 GetTextureOffset(string name) => offsets.GetValueOrDefault(name);
    }

    public class Camera : Component
    {
        public float aspect;

        public static Camera main => GameObject.scene.Find(o => o.activeSelf && o.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public static class Time
    {
        // The frame's length and the clock, both set by the host.
        public static float deltaTime, time;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        // The touches on the screen this frame, set by the host.
        public static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Random
    {
        public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new();

        public static int GetInt(string key) => values.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => values[key] = value;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Social
    {
        public static ISocialPlatform Active;

        public static ILocalUser localUser => Active.localUser;

        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }

        void ReportScore(long score, string board, Action<bool> callback);
    }

    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }

    public interface IScore
    {
        long value { get; }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        // Unloads every object of the current scene, with its coroutines.
        public static void LoadScene(string name)
        {
            // Unity finishes a load in the next frame and builds the named scene's objects; here
            // the old objects vanish at once and nothing is built.
            GameObject.scene.Clear();
            MonoBehaviour.waiting.Clear();
            loadedScene = name;
        }
    }
}
