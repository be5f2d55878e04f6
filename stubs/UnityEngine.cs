// A plain stand-in for the Unity engine, its UI, scene manager and ad service: only the members the
// game's scripts call, and the engine's part of running them (objects in a scene, messages,
// coroutines, scene loads). It renders nothing and has no camera device or browser.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void DontDestroyOnLoad(Object target)
        {
            SceneManager.kept.Add((target as Component)?.gameObject ?? (GameObject)target);
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        /// <summary>Puts the new object in the running scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            SceneManager.objects.Add(this);
        }

        /// <summary>An active object of that name in the running scene, or null.</summary>
        public static GameObject Find(string name)
        {
            return SceneManager.objects.Find(o => o.name == name && o.activeSelf);
        }

        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>
        /// Calls the message, public or not, on each component; a returned IEnumerator runs as a
        /// coroutine.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToList())
            {
                var method = component.GetType().GetMethod(methodName,
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                var result = method?.Invoke(component, value == null ? null : new[] { value });
                if (result is IEnumerator routine) (component as MonoBehaviour)?.StartCoroutine(routine);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class Coroutine { }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the routine through at once.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
            return new Coroutine();
        }
    }

    public class Transform : Component
    {
        public Vector3 position, localScale;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    }

    public static class Time
    {
        /// <summary>A fixed frame time.</summary>
        public static float deltaTime => 0.02f;
    }

    public static class Input
    {
        /// <summary>Set by whoever plays the engine's part.</summary>
        public static Vector3 mousePosition;
    }

    public class Camera
    {
        const float ScreenWidth = 800, ScreenHeight = 600, PixelsPerUnit = 100;
        public static Camera main { get; } = new Camera();

        /// <summary>Pixels to world units about the screen's centre.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3((position.x - ScreenWidth / 2) / PixelsPerUnit,
                (position.y - ScreenHeight / 2) / PixelsPerUnit, position.z);
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }

    public class Collider2D : Component { }

    public class Texture : Object { }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    /// <summary>No camera device here: it only keeps whether it is playing.</summary>
    public class WebCamTexture : Texture
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public static class Application
    {
        /// <summary>No browser here: writes the address.</summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    /// <summary>A GET with .NET's HttpClient; a request that fails leaves responseHeaders empty.</summary>
    public class WWW
    {
        public Dictionary<string, string> responseHeaders { get; } = new Dictionary<string, string>();

        public WWW(string url)
        {
            try
            {
                using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
                using var response = client.GetAsync(url).GetAwaiter().GetResult();
                foreach (var header in response.Headers.Concat(response.Content.Headers))
                    responseHeaders[header.Key] = string.Join(", ", header.Value);
            }
            catch (Exception) { }
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }

    public class InputField : Component
    {
        public string text = "";
    }

    public class Text : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static int active;

        /// <summary>Ends the running scene: only the objects kept by DontDestroyOnLoad stay.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            objects.RemoveAll(o => !kept.Contains(o));
            active = sceneBuildIndex;
        }

        public static Scene GetActiveScene() { return new Scene { buildIndex = active }; }
    }
}

namespace UnityEngine.Advertisements
{
    /// <summary>A stand-in ad service: Initialize loads one ad, Show plays it and uses it up.</summary>
    public static class Advertisement
    {
        static bool loaded;
        public static bool isSupported => true;
        public static void Initialize(string gameId, bool testMode) { loaded = true; }
        public static bool IsReady() { return loaded; }

        public static void Show()
        {
            Console.WriteLine("Ad shown");
            loaded = false;
        }
    }
}
