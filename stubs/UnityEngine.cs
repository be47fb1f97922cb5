// A plain stand-in for the Unity engine, which is not rebuilt: only what the scripts, the level and the tests call.
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 v) => new(-v.x, -v.y, -v.z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}
/// <summary>
/// Here identity is the all-zero default, unlike Unity, whose identity is (0, 0, 0, 1).
/// </summary>
public struct Quaternion { public static Quaternion identity => default; }
public class SerializeField : System.Attribute { }
public enum ForceMode2D { Force, Impulse }
public static class Mathf { public static int FloorToInt(float f) => (int)System.Math.Floor(f); }
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
/// <summary>
/// Max is never returned, since NextSingle stays below 1, unlike Unity's float Range, which
/// includes max.
/// </summary>
public static class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

public class Object
{
    /// <summary>
    /// Rotation is ignored, no children are copied, and cloned components share reference fields
    /// with the original, unlike Unity, which copies the whole hierarchy.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
        copy.transform.position = position;
        foreach (var c in original.components.Where(c => c is not Transform)) copy.components.Add(c.CopyTo(copy));
        return copy;
    }
    public static T[] FindObjectsOfType<T>() => GameObject.scene.SelectMany(g => g.components).OfType<T>().ToArray();
}
public class GameObject : Object
{
    internal static List<GameObject> scene = new();
    internal List<Component> components = new();
    internal bool started;
    public string name, tag;
    public Transform transform;
    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => scene.Find(g => g.name == name);
    /// <summary>
    /// A missing method is skipped silently, unlike Unity, which by default logs an error.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var c in components)
            c.GetType().GetMethod(methodName, Public | NonPublic | Instance)?.Invoke(c, value == null ? null : new[] { value });
    }
}
public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal Component CopyTo(GameObject owner) { var c = (Component)MemberwiseClone(); c.gameObject = owner; return c; }
}
public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public class Transform : Component { public Vector3 position; public Transform parent; public Vector3 right => new(1, 0, 0); }
/// <summary>
/// Mode and mass are ignored and the force goes straight into velocity, with no gravity, unlike
/// Unity.
/// </summary>
public class Rigidbody2D : Component { public Vector2 velocity; public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force; }
public record Collision2D(Collider2D collider);
public static class Physics2D
{
    static HashSet<(Collider2D, Collider2D)> ignored = new();
    public static void IgnoreCollision(Collider2D a, Collider2D b) => ignored.Add((a, b));
    public static bool GetIgnoreCollision(Collider2D a, Collider2D b) => ignored.Contains((a, b)) || ignored.Contains((b, a));
}
// The keyboard, a device: the host sets its axes and the buttons pressed this frame.
public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<string> pressed = new();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
}
public static class Time
{
    public static float time, deltaTime;
    // One frame: Start on new objects, Update on all, then bodies move and pressed buttons are let go.
    public static void Frame(float delta)
    {
        time += deltaTime = delta;
        var objects = GameObject.scene.ToArray();
        foreach (var g in objects.Where(g => !g.started)) { g.started = true; g.SendMessage("Start"); }
        foreach (var g in objects) g.SendMessage("Update");
        foreach (var body in objects.SelectMany(g => g.components).OfType<Rigidbody2D>()) body.transform.position += (Vector3)body.velocity * delta;
        Input.pressed.Clear();
    }
    // Opens the level anew: an empty scene, the clock at 0 and no key held.
    public static void Reset() { GameObject.scene.Clear(); time = 0; Input.axes.Clear(); Input.pressed.Clear(); }
}
