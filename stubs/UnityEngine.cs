// Stands in for the Unity engine so that the scripts build and run here: no physics, drawing or sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { A, D, S, W, Mouse0, Mouse1 }
public enum ForceMode { Impulse }
public enum AnimatorUpdateMode { AnimatePhysics }
/// <summary>
/// Color here is a plain enum of three names, whereas Unity's Color is a struct of float channels.
/// </summary>
public enum Color { red, yellow, green }
public class HideInInspector : Attribute { }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new();
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(float f, Vector3 v) => new(f * v.x, f * v.y, f * v.z);
    public override string ToString() => $"({x}, {y}, {z})";
}

public static class Input
{
    public static HashSet<KeyCode> Keys = new();
    public static float MouseX;
    public static bool GetKey(KeyCode key) => Keys.Contains(key);
    /// <summary>
    /// Every axis name returns MouseX here, whereas Unity reads the named axis.
    /// </summary>
    public static float GetAxis(string axis) => MouseX;
}

public class Object
{
    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
    public static T[] FindObjectsOfType<T>() => MonoBehaviour.All.OfType<T>().ToArray();

    public static GameObject Instantiate(GameObject original, Transform parent)
    {
        GameObject copy = new();
        foreach (Component c in original.components) {
            copy.Add((Component)c.MemberwiseClone());
        }
        return copy;
    }
}

public class GameObject : Object
{
    internal List<Component> components = new();
    public Transform transform = new();
    public bool activeSelf = true;
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component c)
    {
        c.gameObject = this;
        components.Add(c);
        if (c is MonoBehaviour b) {
            MonoBehaviour.All.Add(b);
            b.Call("Awake");
        }
        return c;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform
{
    public Vector3 position, forward = new(0, 0, 1);
}

public class CapsuleCollider : Component
{
    public Vector3 center;
    public float height;
}

public class Light : Component
{
    public Color color;
}

public class Rigidbody : Component
{
    public Vector3 centerOfMass, torque, force;
    public void AddTorque(float x, float y, float z) => torque = torque + new Vector3(x, y, z);
    public void AddForce(Vector3 f, ForceMode mode) => force = force + f;
}

public class LineRenderer : Component
{
    public Vector3[] positions = new Vector3[2];
    public void SetPosition(int index, Vector3 position) => positions[index] = position;
}

public class AudioSource : Component
{
    public int plays;
    public void Play() => plays++;
}

public class Animator : Component
{
    public AnimatorUpdateMode updateMode;
    public Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
}

public class MonoBehaviour : Component
{
    public static List<MonoBehaviour> All = new();
    public static float Clock;
    static List<(float due, MonoBehaviour b, string method)> invokes = new();

    public void Invoke(string methodName, float time) => invokes.Add((Clock + time, this, methodName));

    /// <summary>
    /// Runs due invokes, then Update and FixedUpdate once each on every behaviour, including
    /// inactive objects, and never calls Start. Unity calls Start first, may run FixedUpdate zero
    /// or several times per frame, and skips inactive objects.
    /// </summary>
    public static void Frame(float seconds)
    {
        Clock += seconds;
        foreach (var i in invokes.Where(i => i.due <= Clock && All.Contains(i.b)).ToList()) {
            invokes.Remove(i);
            i.b.Call(i.method);
        }
        foreach (MonoBehaviour b in All.ToList()) {
            b.Call("Update");
        }
        foreach (MonoBehaviour b in All.ToList()) {
            b.Call("FixedUpdate");
        }
    }

    internal void Call(string name) =>
        GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}
