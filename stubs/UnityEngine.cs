// Stand-in for the Unity engine, which is not on this machine and is not rebuilt: only the members
// the game's scripts and the iTween replacement call, and a frame loop (Engine). It draws nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z); }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
        public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", x, y, width, height); }
    }

    public struct Color
    {
        public float a;
    }

    public static class Screen
    {
        public static int width, height;
    }

    public static class Time
    {
        public static float time;
    }

    public static class Input
    {
        internal static Vector2? tap;
        public static Vector2 mousePosition { get { return tap.GetValueOrDefault(); } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && tap != null; }
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text)
        {
            Engine.buttons.Add(new KeyValuePair<string, Rect>(text, position));
            Vector2 mouse = Input.mousePosition;
            // A button here reports true on the frame the tap arrives, whereas Unity's GUI.Button
            // reports a click when the mouse is released over it.
            return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(mouse.x, Screen.height - mouse.y));
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            Console.WriteLine("LoadLevel " + name);
            Engine.pending = name;
        }
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }
        public GameObject gameObject { get { return this; } }
        public GUITexture guiTexture { get { return components.OfType<GUITexture>().FirstOrDefault(); } }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name);
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
    }

    public class GUITexture : Component
    {
        public Rect pixelInset;
        public Color color = new Color { a = 0.5f };

        public Rect GetScreenRect()
        {
            return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, begun;
        internal List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
        public void Invoke(string methodName, float time)
        {
            invokes.Add(new KeyValuePair<string, float>(methodName, Time.time + time));
        }
        internal void Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) method.Invoke(this, null);
        }
    }

    /// <summary>
    /// The engine's frame loop, not part of Unity's API: builds scenes, runs frames and feeds taps.
    /// </summary>
    public static class Engine
    {
        public const float step = 1f / 30;
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<KeyValuePair<string, Rect>> buttons = new List<KeyValuePair<string, Rect>>();
        internal static string pending;

        /// <summary>Drops the scene's objects and builds the named scene, if there is one.</summary>
        public static void Load(string name)
        {
            // A name with no registered builder still clears every object and leaves an empty
            // scene, where Unity's LoadLevel for a scene not in the build logs an error and keeps
            // the current one.
            objects.Clear();
            Action build;
            if (scenes.TryGetValue(name, out build)) build();
        }

        /// <summary>One frame; a tap is in pixels from the bottom-left corner.</summary>
        public static void Frame(Vector2? tap = null)
        {
            Input.tap = tap;
            List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.awoken)) { b.awoken = true; b.Call("Awake"); }
            foreach (MonoBehaviour b in behaviours.Where(b => !b.begun)) { b.begun = true; b.Call("Start"); }
            foreach (MonoBehaviour b in behaviours) b.Call("Update");
            foreach (MonoBehaviour b in behaviours)
            {
                foreach (var due in b.invokes.Where(i => i.Value <= Time.time).ToList())
                {
                    b.invokes.Remove(due);
                    b.Call(due.Key);
                }
            }
            buttons.Clear();
            // OnGUI runs once per frame here, whereas Unity calls it once for each GUI event,
            // usually several times a frame.
            foreach (MonoBehaviour b in behaviours) b.Call("OnGUI");
            // Time.time grows by this fixed step each frame, whereas Unity's Time.time follows the
            // real time since start.
            Time.time += step;
            Input.tap = null;
            if (pending != null)
            {
                string name = pending;
                pending = null;
                Load(name);
            }
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / step); i++) Frame();
        }
    }
}
