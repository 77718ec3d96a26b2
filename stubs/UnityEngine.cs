// A stand-in for the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b)
    {
        return new(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        Vector3 d = new(target.x - current.x, target.y - current.y, target.z - current.z);
        float f = maxDistanceDelta / MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        return f < 1 ? new(current.x + d.x * f, current.y + d.y * f, current.z + d.z * f) : target;
    }
}

public enum Quaternion
{
    identity
}

public class Object
{
    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        Engine.objects.Add(new GameObject(original.tag, position, [.. original.components.Select(c => (Component)c.MemberwiseClone())]));
    }

    public static void Destroy(GameObject obj)
    {
        // Removes the object at once, unlike Unity, which defers destruction until after the
        // current frame's updates.
        Engine.objects.Remove(obj);
    }
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    internal Component[] components;
    internal bool started;

    public GameObject(string tag, Vector3 position, params Component[] components)
    {
        this.tag = tag;
        transform.position = position;
        this.components = components;
        foreach (Component component in components)
        {
            component.gameObject = this;
            component.transform = transform;
        }
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    internal void Send(string message, params object[] args)
    {
        // Only non-public instance methods are found here, whereas Unity also calls public Start,
        // Update and collision methods.
        foreach (Component component in components)
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, args);
    }
}

public class Transform
{
    public Vector3 position;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform;

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// This stub never reads enabled, so disabled behaviours still get Start and Update, unlike
    /// Unity.
    /// </summary>
    public bool enabled = true;
}

// No sound or animation here; calls are recorded.
public class AudioSource : Component
{
    public bool isPlaying;

    public void Play()
    {
        isPlaying = true;
    }
}

public class Animator : Component
{
    public string lastTrigger;

    public void SetTrigger(string name)
    {
        lastTrigger = name;
    }
}

public record Collision(GameObject gameObject);

public enum KeyCode
{
    None,
    LeftAlt,
    AltGr
}

public static class Input
{
    public static bool GetKeyDown(KeyCode key)
    {
        return key == Engine.key;
    }
}

public static class Time
{
    public static float deltaTime;
}

public static class Random
{
    public static int Range(int min, int max)
    {
        return System.Random.Shared.Next(min, max);
    }
}

public static class Application
{
    public static bool hasQuit;

    public static void Quit()
    {
        hasQuit = true;
    }
}

public static class Engine
{
    public static List<GameObject> objects = new();
    public static KeyCode key;

    public static void Step(KeyCode down)
    {
        Time.deltaTime = 0.02f;
        key = down;
        foreach (GameObject o in objects.ToArray().Where(objects.Contains))
        {
            if (!o.started)
                o.Send("Start");
            o.started = true;
            o.Send("Update");
        }
        foreach (GameObject a in objects.ToArray())
            foreach (GameObject b in objects.ToArray())
            {
                Vector3 p = a.transform.position, q = b.transform.position;
                // This fires on every step that two objects overlap, unlike Unity, which sends
                // OnCollisionEnter only when contact begins.
                if (a != b && Math.Abs(p.x - q.x) <= 1 && Math.Abs(p.z - q.z) <= 1)
                    a.Send("OnCollisionEnter", new Collision(b));
            }
    }
}
