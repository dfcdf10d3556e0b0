// A plain stand-in for the Unity engine: what src/ calls, and the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Destroying a component removes nothing here, unlike Unity, which removes that component.
    /// </summary>
    public static void Destroy(Object obj, float t = 0f) => Engine.After(t, () => Engine.objects.Remove(obj as GameObject));

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var o = new GameObject(original.name) { tag = original.tag, transform = { position = position } };
        // Components are shallow copies that keep the original's started flag, so a clone of a
        // started object never gets Start, unlike Unity, which calls Start on each new instance.
        original.components.ForEach(c => o.Add((Component)c.MemberwiseClone()));
        Engine.objects.Add(o);
        return o;
    }
}

public class GameObject : Object
{
    public string name, tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = new();

    public GameObject(string name) => this.name = name;
    public void SetActive(bool value) => activeSelf = value;
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    internal bool started;
    public Transform transform => gameObject.transform;
    public T GetComponentInChildren<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            // Only WaitForSeconds yields work here and any other value fails, unlike Unity, which
            // also accepts null and other yield instructions.
            Engine.After(((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine));
        }
    }
}

public class Transform
{
    public Vector3 position;
    public void Translate(float x, float y, float z) => position = new(position.x + x, position.y + y, position.z + z);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    public static float Distance(Vector2 a, Vector2 b) => new System.Numerics.Vector2(a.x - b.x, a.y - b.y).Length();
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0f);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

public struct Quaternion { public static Quaternion identity; }

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Random
{
    static readonly System.Random random = new();
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
}

public enum KeyCode { Escape }

// Set by the host.
public static class Input
{
    public static float horizontal;
    public static KeyCode? pressed;
    public static float GetAxis(string axisName) => horizontal;
    public static bool GetKeyDown(KeyCode key) => pressed == key;
}

public static class Time
{
    public static float timeScale = 1f;
    public static float deltaTime => Engine.Step * timeScale;
}

public class WaitForSeconds
{
    public float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public class SerializeField : Attribute { }

public class Collision2D { public GameObject gameObject; }

public static class Application
{
    public static bool quitCalled;
    public static void Quit() => quitCalled = true;
}

public static class Engine
{
    public const float Step = 1f / 64;
    public static List<GameObject> objects = new();
    static float time;
    static List<(float at, Action then)> timers = new();

    internal static void After(float seconds, Action then) => timers.Add((time + seconds, then));

    public static void Frame()
    {
        time += Time.deltaTime;
        var active = objects.FindAll(o => o.activeSelf).SelectMany(o => o.components).ToList();
        foreach (var c in active.Where(c => !c.started))
        {
            c.started = true;
            Call(c, "Start");
        }
        active.ForEach(c => Call(c, "Update"));
        var due = timers.FindAll(t => time >= t.at);
        timers.RemoveAll(due.Contains);
        due.ForEach(t => t.then());
        Input.pressed = null;
        if (SceneManager.next is int i)
        {
            (SceneManager.next, SceneManager.active) = (null, i);
            objects.Clear();
            timers.Clear();
            SceneManager.scenes[i]();
        }
    }

    public static void Contact(GameObject a, GameObject b)
    {
        if (Time.timeScale > 0f)
        {
            a.components.ForEach(c => Call(c, "OnCollisionEnter2D", new Collision2D { gameObject = b }));
            b.components.ForEach(c => Call(c, "OnCollisionEnter2D", new Collision2D { gameObject = a }));
        }
    }

    static void Call(Component c, string method, params object[] args) =>
        c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args);
}
