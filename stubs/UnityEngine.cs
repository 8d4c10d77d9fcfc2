// A stand-in for the Unity engine: what src/ calls, plus MonoBehaviour.PlayFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static List<GameObject> Instantiated = new();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var clone = new GameObject { name = original.name + "(Clone)", components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList() };
        clone.transform.position = position;
        Instantiated.Add(clone);
        return clone;
    }
}

public class Component : Object { }

public class GameObject : Object
{
    public string name;
    public Transform transform = new();
    public List<Component> components = new();

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Object
{
    static List<MonoBehaviour> behaviours = new();
    static List<(IEnumerator routine, float at)> routines = new();
    bool started;
    public Transform transform = new();

    /// <summary>
    /// Each new script is registered for Start and Update here; in Unity, one made with new belongs
    /// to no GameObject and gets neither.
    /// </summary>
    public MonoBehaviour() => behaviours.Add(this);

    public static void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
    }

    public static void PlayFrame(float seconds)
    {
        Time.deltaTime = seconds;
        Time.time += seconds;
        foreach (var b in behaviours.Where(b => !b.started).ToList())
        {
            b.started = true;
            b.Call("Start");
        }
        foreach (var b in behaviours.ToList())
        {
            b.Call("Update");
        }
        foreach (var r in routines.Where(r => r.at <= Time.time).ToList())
        {
            routines.Remove(r);
            StartCoroutine(r.routine);
        }
    }

    /// <summary>
    /// Only non-public methods are looked up, so a public Start or Update is never called here;
    /// Unity calls them at any access level.
    /// </summary>
    void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public record WaitForSeconds(float seconds);

public static class Time { public static float time, deltaTime; }

public class Transform
{
    public Vector3 position, eulerAngles;

    public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public struct Quaternion { public static Quaternion identity; }

public struct Ray { public Vector3 direction; }

public class Camera
{
    public static Camera main = new();

    // A 1080 by 1920 screen, 60 degrees high, seen along +z.
    public Ray ScreenPointToRay(Vector3 point)
    {
        var d = new Vector3(point.x - 540, point.y - 960, 960 / MathF.Tan(MathF.PI / 6));
        return new Ray { direction = d * (1 / MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z)) };
    }
}

public enum ForceMode { Impulse }

public class Rigidbody : Component
{
    public Vector3 velocity;

    /// <summary>
    /// The mode is ignored and the force is added straight to velocity; Unity divides an impulse by
    /// the body's mass, which defaults to 1.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public enum TouchPhase { Began, Stationary }

public struct Touch { public TouchPhase phase; }

public static class Input
{
    public static Touch[] touches = { };
    public static Vector3 mousePosition;
    public static int touchCount => touches.Length;

    public static Touch GetTouch(int index) => touches[index];
}

public static class Random
{
    static System.Random random = new();

    public static int Range(int min, int max) => random.Next(min, max);
}

public static class AudioListener { public static float volume = 1; }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    const string Path = "PlayerPrefs.txt";

    public static int GetInt(string key) => Load().GetValueOrDefault(key);

    public static void SetInt(string key, int value)
    {
        var prefs = Load();
        prefs[key] = value;
        File.WriteAllLines(Path, prefs.Select(p => p.Key + "=" + p.Value));
    }

    static Dictionary<string, int> Load() =>
        File.Exists(Path) ? File.ReadAllLines(Path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new();
}
