// A plain stand-in for the Unity engine, which does not run here: the members that src/ and the
// example call, and a Host that starts scripts, moves the clock on and loads the next scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static void DontDestroyOnLoad(Object target) => Host.kept.Add(target);

    /// <summary>
    /// Removes a GameObject from the scene at once and ignores components, whereas Unity delays
    /// destruction until after the current frame's Update loop.
    /// </summary>
    public static void Destroy(Object obj) => Host.Scene.Remove(obj as GameObject);
}

public class GameObject : Object
{
    public string name;
    public bool activeSelf = true;
    readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Host.Scene.Add(this);
    }

    /// <summary>
    /// Only sets the flag, whereas Unity's SetActive also calls OnEnable or OnDisable on the
    /// object's scripts.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        Host.At(0f, () => Host.Call(component, "Start"));
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value) => components.ForEach(c => Host.Call(c, methodName, value));
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => Host.At(time, () => Host.Call(this, methodName));

    /// <summary>
    /// Expects every yield to be a WaitForSeconds and throws otherwise, whereas Unity also accepts
    /// null and waits one frame.
    /// </summary>
    public void StartCoroutine(string methodName) => Host.Step((IEnumerator)Host.Call(this, methodName));
}

public class Collider : Component { }

public class Transform { }

public class Animator : Component
{
    public string state;

    public void Play(string stateName) => state = stateName;
}

public record Collision(GameObject gameObject);

public record WaitForSeconds(float seconds);

public static class Time
{
    public static float time;
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine("[" + Time.time + " s] " + message);
}

public static class RenderSettings
{
    public static bool fog;
}

public class HeaderAttribute(string header) : Attribute
{
    public readonly string header = header;
}

public class SerializeField : Attribute { }

public static class Host
{
    public static readonly List<GameObject> Scene = new();
    internal static readonly HashSet<Object> kept = new();
    static readonly List<(float at, Action run)> due = new();

    // Moves the clock on by seconds, running what falls due in time order.
    public static void Run(float seconds)
    {
        float end = Time.time + seconds;
        while (due.Count > 0 && due[0].at <= end)
        {
            var next = due[0];
            due.RemoveAt(0);
            Time.time = next.at;
            next.run();
        }
        Time.time = end;
    }

    public static void LoadNextScene() => Scene.RemoveAll(go => !kept.Contains(go));

    internal static void At(float delay, Action run)
    {
        float at = Time.time + delay;
        due.Insert(due.Count(d => d.at <= at), (at, run));
    }

    internal static void Step(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            At(((WaitForSeconds)routine.Current).seconds, () => Step(routine));
        }
    }

    internal static object Call(object target, string methodName, params object[] args) =>
        target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
}
