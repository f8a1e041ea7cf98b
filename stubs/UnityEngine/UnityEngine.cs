// Stand-in for the Unity engine (not the engine itself): only the members that the scripts, the
// example and the tests call, written from those calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        private readonly List<Component> components = new List<Component>();
        private bool active = true;

        /// <summary>A new object goes into the active scene, as in the engine.</summary>
        public GameObject(string name)
        {
            this.name = name;
            SceneManager.GetActiveScene()?.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T GetComponent<T>() => GetComponents<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 localPosition;
    }

    public class Canvas : Behaviour { }

    public class Collider2D : Behaviour { }

    public class Sprite : Object { }

    /// <summary>
    /// Keeps the parameters it is given; there is no state machine or renderer here, so each one
    /// set is printed as the animation that would play.
    /// </summary>
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, int> parameters = new Dictionary<string, int>();

        public void SetTrigger(string name) => Set(name, 1);

        public void SetInteger(string name, int value) => Set(name, value);

        /// <summary>A trigger reads true once it is set.</summary>
        public bool GetBool(string name) => parameters.GetValueOrDefault(name) != 0;

        private void Set(string name, int value)
        {
            parameters[name] = value;
            Console.WriteLine("Animator on " + gameObject.name + ": " + name + " = " + value);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString() => FormattableString.Invariant($"RGBA({r}, {g}, {b}, {a})");
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>A fresh random point inside the sphere of radius 1.</summary>
        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    var point = new Vector3(Next(), Next(), Next());
                    if (point.x * point.x + point.y * point.y + point.z * point.z <= 1)
                        return point;
                }
            }
        }

        private static float Next() => (float)(random.NextDouble() * 2 - 1);
    }

    public static class Time
    {
        /// <summary>Set by the host for each frame.</summary>
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Application
    {
        /// <summary>There is no browser here: the address is printed.</summary>
        public static void OpenURL(string url) => Console.WriteLine("Open URL: " + url);
    }

    /// <summary>
    /// Ints by key; a missing key reads 0. Save writes every key to PlayerPrefs.txt in the working
    /// folder, KEY=VALUE one a line, and the first read loads that file.
    /// </summary>
    public static class PlayerPrefs
    {
        private const string File_Name = "PlayerPrefs.txt";
        private static Dictionary<string, int> values;

        private static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(File_Name))
                        foreach (var pair in File.ReadAllLines(File_Name).Select(l => l.Split('=')).Where(p => p.Length == 2))
                            values[pair[0].Trim()] = int.Parse(pair[1]);
                }
                return values;
            }
        }

        public static int GetInt(string key) => Values.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => Values[key] = value;

        public static void Save() => File.WriteAllLines(File_Name, Values.Select(p => p.Key + "=" + p.Value));

        public static void DeleteAll() => values = new Dictionary<string, int>();
    }
}
