// Stand-in for the Unity engine: only what the scripts and the example call.
global using Vector3 = System.Numerics.Vector3;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public record struct Quaternion(float x, float y, float z, float w)
{
    public static Quaternion identity => new(0, 0, 0, 1);
}

public record WaitForSeconds(float seconds);

public class SerializeField : System.Attribute
{
}

public class Transform
{
    Transform parent;
    List<Transform> children = new();
    Vector3 localPosition;
    public Quaternion rotation = Quaternion.identity;

    public Transform(Transform parent = null)
    {
        this.parent = parent;
        parent?.children.Add(this);
    }

    public Vector3 position
    {
        get => (parent?.position ?? default) + localPosition;
        set => localPosition = value - (parent?.position ?? default);
    }

    public Transform GetChild(int index) => children[index];
}

public class GameObject
{
    public string name;
    public string tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform = new();
    List<Component> components = new();

    public GameObject(string name) => this.name = name;

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return GetComponent<T>();
    }

    /// <summary>
    /// Throws when no component of the type exists, where Unity returns null.
    /// </summary>
    public T GetComponent<T>() => components.OfType<T>().First();
}

public class Component
{
    public GameObject gameObject { get; internal set; }
}

public class Rigidbody : Component
{
    public bool isKinematic;
}

public class Animator : Component
{
    public string stateName;

    public void Play(string stateName) => this.stateName = stateName;
}

public class MonoBehaviour : Component
{
    static float time;
    static List<(float wake, IEnumerator routine)> waiting = new();

    public static void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            // Casts every yielded value to WaitForSeconds, so yielding null or anything else
            // throws here, whereas Unity accepts them.
            waiting.Add((time + ((WaitForSeconds)routine.Current).seconds, routine));
        }
    }

    // The stand-in's clock.
    public static void Pass(float seconds)
    {
        time += seconds;
        foreach (var entry in waiting.FindAll(entry => entry.wake <= time))
        {
            waiting.Remove(entry);
            StartCoroutine(entry.routine);
        }
    }
}
