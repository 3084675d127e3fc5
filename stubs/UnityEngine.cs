// Stand-in for the Unity engine: only the members that src/ calls, plus what a host or test needs to build
// objects and advance a simulated clock (Time.Advance). Every host action prints a line with that time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal static List<GameObject> scene = new List<GameObject>();

    public string name;

    static GameObject Holder(Object o) => o as GameObject ?? ((Component)o).gameObject;

    public static implicit operator bool(Object o) => o != null && !Holder(o).destroyed;

    public static T[] FindObjectsOfType<T>() where T : Object =>
        scene.Concat<Object>(scene.SelectMany(g => g.components)).OfType<T>().ToArray();

    public static void DontDestroyOnLoad(Object target) => Holder(target).kept = true;

    /// <summary>
    /// Unlike Unity, which destroys at the end of the frame and also accepts a component, this stub
    /// removes the object and every descendant from the scene at once and casts the argument to
    /// GameObject, so passing a component throws.
    /// </summary>
    public static void Destroy(Object obj)
    {
        var root = (GameObject)obj;
        foreach (var g in scene.ToArray())
            for (var t = g.transform; t != null; t = t.parent)
                if (t == root.transform)
                {
                    g.destroyed = true;
                    scene.Remove(g);
                    Time.Log("destroyed " + g.name);
                }
    }

    /// <summary>
    /// Unlike Unity, which clones the whole hierarchy, this stub copies only the root's components
    /// other than Transform, as shallow copies, onto a new object with no children.
    /// </summary>
    public static Object Instantiate(Object original)
    {
        var source = (GameObject)original;
        var copy = new GameObject(source.name + "(Clone)");
        foreach (var c in source.components.Where(c => !(c is Transform)))
            copy.Add((Component)c.MemberwiseClone());
        Time.Log("instantiated " + copy.name);
        return copy;
    }
}

public class GameObject : Object
{
    internal List<Component> components = new List<Component>();
    internal bool kept, destroyed;
    public Transform transform;

    public GameObject(string name)
    {
        this.name = name;
        transform = Add(new Transform());
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new() => Add(new T());

    internal T Add<T>(T c) where T : Component
    {
        c.gameObject = this;
        components.Add(c);
        if (c is MonoBehaviour b) Time.starting.Add(b);
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public AudioSource audio => GetComponent<AudioSource>();
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class Transform : Component
{
    public Transform parent;
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Time.Step(this, routine);
}

public class AudioSource : Component
{
    public bool isPlaying { get; private set; }
    public void Play() { isPlaying = true; Time.Log("audio play on " + gameObject.name); }
    public void Stop() { isPlaying = false; Time.Log("audio stop on " + gameObject.name); }
}

public static class AudioListener
{
    public static float volume = 1;
}

public class Texture : Object { }

public class WaitForSeconds
{
    internal float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public static class Time
{
    public static float time;
    internal static List<MonoBehaviour> starting = new List<MonoBehaviour>();
    static List<(MonoBehaviour owner, IEnumerator routine, float wake)> waiting = new();

    internal static void Log(string action) => Console.WriteLine($"[{time,6:0.00}s] {action}");

    // Starts new components, then resumes each coroutine whose wait ends by the new time, in order.
    public static void Advance(float seconds)
    {
        float end = time + seconds;
        while (true)
        {
            while (starting.Count > 0)
            {
                var b = starting[0];
                starting.RemoveAt(0);
                if (!b) continue;
                var result = b.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
                if (result is IEnumerator routine) b.StartCoroutine(routine);
            }
            waiting.RemoveAll(w => !w.owner);
            if (!waiting.Any(w => w.wake <= end)) break;
            var next = waiting.MinBy(w => w.wake);
            waiting.Remove(next);
            time = next.wake;
            Step(next.owner, next.routine);
        }
        time = end;
    }

    /// <summary>
    /// The yielded value is cast to WaitForSeconds, so a coroutine that yields null throws here,
    /// while Unity resumes it the next frame.
    /// </summary>
    internal static void Step(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
            waiting.Add((owner, routine, time + ((WaitForSeconds)routine.Current).seconds));
    }
}

public static class Screen
{
    public static int width, height, sleepTimeout;
    public static bool fullScreen;

    public static void SetResolution(int width, int height, bool fullscreen)
    {
        (Screen.width, Screen.height, fullScreen) = (width, height, fullscreen);
        Time.Log($"screen {width}x{height}" + (fullscreen ? " full screen" : ""));
    }
}

public static class SleepTimeout
{
    public const int NeverSleep = -1;
}

public static class Application
{
    public static string loadedLevelName = "", openedURL;

    // No scene content is loaded; every object not kept by DontDestroyOnLoad is destroyed.
    public static void LoadLevel(string name)
    {
        loadedLevelName = name;
        Time.Log("load level " + name);
        foreach (var g in Object.scene.Where(g => !g.kept).ToArray()) Object.Destroy(g);
    }

    public static void OpenURL(string url)
    {
        openedURL = url;
        Time.Log("open URL " + url);
    }
}

public static class PlayerPrefs
{
    static Dictionary<string, object> values = new Dictionary<string, object>();
    public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
    public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
    public static void SetInt(string key, int value) => values[key] = value;
    public static void SetString(string key, string value) => values[key] = value;
    public static void DeleteAll() => values.Clear();
}

public static class Random
{
    static System.Random random = new System.Random();
    public static int Range(int min, int max) => random.Next(min, max);
}

// A real HTTP GET; text waits for it and gives the body, or "" when it failed.
public class WWW
{
    readonly System.Threading.Tasks.Task<string> download;
    public WWW(string url) { download = new HttpClient().GetStringAsync(url); }

    public string text
    {
        get { try { return download.Result; } catch (AggregateException) { return ""; } }
    }
}
