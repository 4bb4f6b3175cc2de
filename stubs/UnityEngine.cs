// A plain stand-in for the Unity engine: only what the scripts and Host.cs call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 forward => new(0, 0, 1);
    public float sqrMagnitude => x * x + y * y + z * z;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
    public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
}

public struct Quaternion
{
}

public record struct Color(float r, float g, float b)
{
    public static Color yellow => new(1, 1, 0);
}

public class Material
{
    public Color color;
}

public class Object
{
    public string name;

    /// <summary>
    /// Unity returns a clone of original; this stub returns nothing and only adds an empty
    /// GameObject at position, tagged with original's name, ignoring rotation.
    /// </summary>
    public static void Instantiate(Object original, Vector3 position, Quaternion rotation) =>
        new GameObject { tag = original.name }.transform.position = position;
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public string tag = "Untagged";
    public Transform transform = new();
    public List<Component> components = new();

    public GameObject() => scene.Add(this);

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(o => o.tag == tag).ToArray();

    public void SendMessage(string method, object value = null)
    {
        foreach (var component in components.Where(c => c is not Behaviour b || b.enabled))
        {
            component.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
}

public class Renderer : Component
{
    public Material material = new();
}

public class Collider : Component
{
    public Vector3 size;
}

public class Transform
{
    public Vector3 position, eulerAngles;
    public Quaternion rotation;

    public void Translate(Vector3 v)
    {
        float yaw = eulerAngles.y * MathF.PI / 180, cos = MathF.Cos(yaw), sin = MathF.Sin(yaw);
        position += new Vector3(v.x * cos + v.z * sin, v.y, v.z * cos - v.x * sin);
    }

    public void Rotate(Vector3 eulers) => eulerAngles += eulers;

    /// <summary>
    /// Unity's LookAt also pitches toward the target; this stub sets only the yaw and zeroes the x
    /// and z angles.
    /// </summary>
    public void LookAt(Vector3 target)
    {
        var d = target - position;
        eulerAngles = new Vector3(0, MathF.Atan2(d.x, d.z) * 180 / MathF.PI, 0);
    }
}

public class Animator : Component
{
    public Dictionary<string, bool> parameters = new();

    public void SetBool(string name, bool value) => parameters[name] = value;

    public void SetTrigger(string name) => parameters[name] = true;
}

public class NavMeshAgent : Behaviour
{
    public float speed, stoppingDistance;
    public float remainingDistance => MathF.Sqrt((destination - transform.position).sqrMagnitude);
    public bool pathPending, hasPath;
    public Vector3 velocity, destination;

    /// <summary>
    /// Unlike Unity's pathfinding agent, this moves straight at destination by speed times
    /// deltaTime per frame, ignoring stoppingDistance.
    /// </summary>
    private void Update()
    {
        float step = speed * Time.deltaTime;
        transform.position = remainingDistance <= step ? destination : transform.position + (destination - transform.position) * (step / remainingDistance);
    }
}

public class Camera
{
    public static Camera main = new();

    /// <summary>
    /// Unity projects through the camera; this stub maps screen x and y straight to world x and z
    /// at height 100.
    /// </summary>
    public Ray ScreenPointToRay(Vector3 p) => new(new Vector3(p.x, 100, p.y));
}

public record struct Ray(Vector3 origin);

public struct RaycastHit
{
    public Vector3 point;
    public Collider collider;
}

public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hit)
    {
        Vector3 p = ray.origin;
        hit = GameObject.scene.Select(o => o.GetComponent<Collider>())
            .Where(c => c != null && MathF.Abs(p.x - c.transform.position.x) * 2 <= c.size.x && MathF.Abs(p.z - c.transform.position.z) * 2 <= c.size.z)
            .Select(c => new RaycastHit { point = p with { y = c.transform.position.y + c.size.y / 2 }, collider = c })
            .OrderBy(h => h.point.y).LastOrDefault();
        return hit.collider != null;
    }
}

public static class Input
{
    public static bool[] buttons = new bool[3];
    public static Vector3 mousePosition;

    public static bool GetMouseButton(int button) => buttons[button];
}

public static class Time
{
    public static float deltaTime = 0.02f;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Resources
{
    public static Object Load(string path) => new() { name = path.Split('/').Last() };
}
