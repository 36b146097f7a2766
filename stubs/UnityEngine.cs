// A plain stand-in for the Unity engine and its frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { A, D, Space }

public record struct Vector2(float x, float y);

public record struct Vector3(float x, float y, float z);

public class Sprite { }

public static class Time
{
    /// <summary>
    /// This stub fixes deltaTime at 0.02 seconds, unlike Unity, where deltaTime changes from frame
    /// to frame.
    /// </summary>
    public const float deltaTime = 0.02f;
}

public static class Mathf
{
    public static float MoveTowards(float current, float target, float max) => current + Math.Clamp(target - current, -max, max);
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Input
{
    public static KeyCode[] Held = { }, LastHeld = { };
    public static bool GetKey(KeyCode key) => Held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !LastHeld.Contains(key);
}

public class GameObject
{
    public List<Component> Components = new();
    public Transform transform = new();
    public GameObject() => Scene.Objects.Add(this);

    public T AddComponent<T>() where T : Component, new()
    {
        Components.Add(new T { gameObject = this });
        return (T)Components[^1];
    }

    public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static GameObject Instantiate(GameObject original)
    {
        // Here the copy gets a fresh Transform at the origin with unit scale, whereas Unity's
        // Instantiate copies the original's position and scale.
        var copy = new GameObject();
        copy.Components = original.Components.ConvertAll(c => (Component)c.MemberwiseClone());
        copy.Components.ForEach(c => c.gameObject = copy);
        return copy;
    }
}

public record Transform
{
    public Vector3 position, localScale = new(1, 1, 1);
    public void Translate(Vector3 move) => Translate(move.x, move.y, move.z);
    public void Translate(float x, float y, float z) => position = new(position.x + x, position.y + y, position.z + z);
}

public class SpriteRenderer : Component
{
    public Sprite sprite;
}

public class Animator : Component
{
    public Dictionary<string, object> Parameters = new();
    public void SetFloat(string name, float value) => Parameters[name] = value;
    public void SetBool(string name, bool value) => Parameters[name] = value;
    public bool GetBool(string name) => Parameters.GetValueOrDefault(name) is true;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public void AddForce(Vector2 force) => velocity = new(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
}

public class MonoBehaviour : Component { }

public static class Scene
{
    public static List<GameObject> Objects = new();
    static HashSet<MonoBehaviour> started = new();
    public static IEnumerable<T> All<T>() => Objects.SelectMany(o => o.Components.OfType<T>());

    public static void Frame(params KeyCode[] keys)
    {
        Input.Held = keys;
        foreach (var script in All<MonoBehaviour>().ToList())
        {
            if (started.Add(script))
                Call(script, "Start");
            Call(script, "Update");
        }
        foreach (var body in All<Rigidbody2D>())
        {
            body.AddForce(new(0, -9.81f));
            if ((body.transform.position.y += body.velocity.y * Time.deltaTime) <= 0)
                body.transform.position.y = body.velocity.y = 0;
        }
        Input.LastHeld = keys;
    }

    /// <summary>
    /// Only non-public instance methods are found here, so a public Start or Update is never
    /// called, unlike Unity, which calls them whatever their access.
    /// </summary>
    static void Call(object script, string name) =>
        script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
}
