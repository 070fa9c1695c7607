// A plain stand-in for the Unity engine: what src/ calls, and what example/ needs to run it.
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        t = Math.Clamp(t, 0f, 1f);
        return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
}

public record struct Quaternion;

public record struct Color(float r, float g, float b);

public class Object
{
    internal static IEnumerable<T> All<T>() => GameObject.scene.SelectMany(o => o.components).OfType<T>();
    public static T FindObjectOfType<T>() => All<T>().FirstOrDefault();
    public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
    /// <summary>
    /// The object leaves the scene at once here; Unity destroys it only after the current frame's
    /// updates.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);

    /// <summary>
    /// Only the name and tag carry over here, and no components are copied; Unity clones every
    /// component and adds a (Clone) suffix to the name.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new GameObject(original.name) { tag = original.tag, transform = { position = position, rotation = rotation } };
}

public class GameObject : Object
{
    // The loaded scene, with the objects kept from earlier ones.
    public static readonly List<GameObject> scene = new();
    public string name;
    public string tag;
    public readonly Transform transform = new();
    internal readonly List<Component> components = new();
    internal bool kept;

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        component.Call("Awake");
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value) => components.ToList().ForEach(c => c.Call(methodName, value));
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    // By name, private methods included.
    internal void Call(string method, params object[] args)
    {
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }
}

public class MonoBehaviour : Component
{
    internal bool started;
}

public class Rigidbody2D : Component
{
    /// <summary>
    /// Bodies here feel no gravity and keep this velocity until a script sets it; a dynamic
    /// Rigidbody2D in Unity falls under gravity.
    /// </summary>
    public Vector2 velocity;
}

public class Collider2D : Component
{
}

public record Collision2D(GameObject gameObject);

public class Camera : Component
{
    public Color backgroundColor;
}

public class AudioSource : Component
{
    public int timesPlayed;
    public void Play() => timesPlayed++;
}

public class Animator : Component
{
    readonly Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public static class Input
{
    public static readonly HashSet<string> down = new();
    public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
}

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}

public static class Time
{
    public static float deltaTime;
    public static float timeScale = 1;

    // A frame: each new script's Start, then every Update, then bodies move.
    public static void Frame(float seconds)
    {
        deltaTime = seconds * timeScale;
        var scripts = Object.All<MonoBehaviour>().ToList();
        foreach (var script in scripts.Where(s => !s.started))
        {
            script.started = true;
            script.Call("Start");
        }
        scripts.ForEach(s => s.Call("Update"));
        foreach (var body in Object.All<Rigidbody2D>())
        {
            body.transform.position.x += body.velocity.x * deltaTime;
            body.transform.position.y += body.velocity.y * deltaTime;
        }
        Input.down.Clear();
    }
}
