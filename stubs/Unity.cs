// Stand-in for the Unity engine: the members src/ calls, and Engine, a host doing the player loop's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Imitates the engine members the game calls, with Engine running each frame as Awake, Start and
/// Update, then repeats, then box collisions, then destroys and a queued scene load.
/// </summary>
public class HideInInspector : Attribute { }
public enum KeyCode { Escape }
public struct Quaternion { }
public class Collision2D { public GameObject gameObject; }

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Time { public static float deltaTime, timeScale = 1; }

// The host sets what is held or pressed; a press lasts one frame.
public static class Input
{
    public static float vertical;
    public static bool mouseDown;
    public static KeyCode? keyDown;
    public static float GetAxis(string axisName) => axisName == "Vertical" ? vertical : 0;
    public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
    public static bool GetKeyDown(KeyCode key) => keyDown == key;
}

public static class Application
{
    public static void Quit()
    {
        foreach (var b in Engine.Behaviours()) Engine.Send(b, "OnApplicationQuit");
        Engine.quit = true;
    }
}

public static class PlayerPrefs
{
    static Dictionary<string, string> store = new();
    /// <summary>
    /// Nothing writes this store, so the default is always returned, unlike Unity, which reads
    /// saved values.
    /// </summary>
    public static string GetString(string key, string defaultValue) => store.GetValueOrDefault(key, defaultValue);
}

public class Object
{
    public static void Destroy(Object obj) => Engine.destroyed.Add(obj);
    public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

    /// <summary>
    /// The rotation argument is ignored here, whereas Unity gives the copy that rotation.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name) { tag = original.tag };
        copy.components.AddRange(original.components.Skip(1).Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => c.gameObject = copy);
        copy.transform.position = position;
        return copy;
    }
}

public class GameObject : Object
{
    internal List<Component> components = new();
    internal bool active = true, kept;
    public string name, tag;
    public Transform transform => (Transform)components[0];

    // As in Unity, a new object goes into the loaded scene.
    public GameObject(string name)
    {
        this.name = name;
        components.Add(new Transform { gameObject = this });
        Engine.scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => active = value;
    public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.active && o.name == name);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class Transform : Component
{
    public Vector2 position;
    public Quaternion rotation;
    /// <summary>
    /// Adds in world axes and drops z, whereas Unity's Translate works in local space by default.
    /// </summary>
    public void Translate(float x, float y, float z) { position.x += x; position.y += y; }
}

public class BoxCollider2D : Component { public Vector2 size; }

public class MonoBehaviour : Component
{
    internal bool started;
    internal List<Repeat> repeats;
    internal class Repeat { public string method; public float left, rate; }

    public void InvokeRepeating(string methodName, float time, float repeatRate) =>
        (repeats ??= new()).Add(new Repeat { method = methodName, left = time, rate = repeatRate });
}

public static class Engine
{
    public static List<(string name, Action create)> scenes = new();
    public static List<GameObject> scene = new();
    public static string sceneName;
    public static bool quit;
    internal static int? load;
    internal static List<Object> destroyed = new();
    static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new();

    public static void Load(int index)
    {
        scene.RemoveAll(o => !o.kept);
        sceneName = scenes[index].name;
        scenes[index].create();
    }

    public static void Frame(float length)
    {
        Time.deltaTime = length * Time.timeScale;
        var live = scene.Where(o => o.active).ToList();
        var behaviours = Behaviours();
        foreach (var b in behaviours)
        {
            if (!b.started)
            {
                b.started = true;
                // Awake runs on a behaviour's first frame here, unlike Unity, which calls it when
                // the object is created.
                Send(b, "Awake");
                Send(b, "Start");
            }
            Send(b, "Update");
        }
        foreach (var b in behaviours)
            foreach (var r in b.repeats ?? new())
                if ((r.left -= Time.deltaTime) < 1e-4f)
                {
                    r.left += r.rate;
                    Send(b, r.method);
                }

        // Objects made during this frame join its collisions on the next, after their Start.
        var boxes = live.Select(o => o.GetComponent<BoxCollider2D>()).Where(c => c != null).ToList();
        // Any two overlapping boxes collide here, while Unity needs a Rigidbody2D on one of them.
        var now = boxes.SelectMany(a => boxes.Where(c => a != c && Overlap(a, c)).Select(c => (a, c))).ToHashSet();
        foreach (var (a, c) in now.Except(touching))
            foreach (var b in a.gameObject.components.OfType<MonoBehaviour>())
                Send(b, "OnCollisionEnter2D", new Collision2D { gameObject = c.gameObject });
        touching = now;

        scene.RemoveAll(destroyed.Contains);
        destroyed.Clear();
        Input.mouseDown = false;
        Input.keyDown = null;
        if (load is int index)
        {
            load = null;
            Load(index);
        }
    }

    public static List<MonoBehaviour> Behaviours() =>
        scene.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

    // As in Unity, found by name, private or public; an exception is logged and play goes on.
    internal static void Send(MonoBehaviour b, string message, params object[] args)
    {
        try { b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args); }
        catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
    }

    static bool Overlap(BoxCollider2D a, BoxCollider2D b)
    {
        Vector2 p = a.transform.position, q = b.transform.position;
        return Math.Abs(p.x - q.x) * 2 < a.size.x + b.size.x && Math.Abs(p.y - q.y) * 2 < a.size.y + b.size.y;
    }
}
