// A plain stand-in for the Unity engine: only the members the scripts call. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine;

public class Object { public string name; }

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public void SendMessage (string methodName) => gameObject.components.ForEach(c => Player.Call(c, methodName));
}

public class MonoBehaviour : Component {}
public class Camera : Component {}
public class Collider : Component {}
public class Collision {}
public class Transform : Component { public Vector3 position; }

public class Rigidbody : Component {
    public Vector3 velocity;
    /// <summary>
    /// The force is added straight to velocity, ignoring mass and time, unlike Unity, where the
    /// default force mode scales it by mass and the physics step.
    /// </summary>
    public void AddForce (Vector3 force) => velocity = velocity + force;
}

public class GameObject : Object {
    public List<Component> components = new List<Component>();
    public Transform transform;

    public GameObject (string name) {
        this.name = name;
        transform = AddComponent<Transform>();
        Player.objects.Add(this);
    }

    public T AddComponent<T> () where T : Component, new() {
        T component = new T { gameObject = this };
        components.Add(component);
        Player.Call(component, "Awake");
        return component;
    }

    public T GetComponent<T> () where T : Component => components.OfType<T>().FirstOrDefault();
}

public class AudioSource {
    public static void PlayClipAtPoint (AudioClip clip, Vector3 position) => Player.output.WriteLine("sound " + clip.name);
}

public class Texture2D : Object {}
public class AudioClip : Object {}
public class Font : Object {}
public class GUIStyle {}
public struct LayerMask {}
public struct RaycastHit {}
public struct Quaternion {}

public struct Vector3 {
    public float x, y, z;
    public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new Vector3(0, 0, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator * (Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString () { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
}

public struct Rect {
    public float x, y, width, height;
    public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    public float yMax => y + height;
    public bool Contains (Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < yMax;
}

public static class Mathf {
    public const float Deg2Rad = MathF.PI / 180;
    public const float Rad2Deg = 180 / MathF.PI;
    public static float Sin (float f) => MathF.Sin(f);
    public static float Cos (float f) => MathF.Cos(f);
    public static float Atan2 (float y, float x) => MathF.Atan2(y, x);
    public static int Clamp (int value, int min, int max) => Math.Clamp(value, min, max);
    public static float Clamp01 (float value) => Math.Clamp(value, 0, 1);
    public static int RoundToInt (float f) => (int)Math.Round(f);
}

public static class Time {
    public static float timeScale = 1;
    /// <summary>
    /// Always a fixed thirtieth of a second times timeScale, unlike Unity, which measures the real
    /// time of the last frame.
    /// </summary>
    public static float deltaTime => timeScale / 30;
}

public static class Screen {
    public static int width = 480, height = 320;
}

public static class Input {
    public static Vector3 mousePosition;
    public static bool held, down;
    public static bool GetMouseButton (int button) => held;
    public static bool GetMouseButtonDown (int button) => down;
}

public static class GUI {
    public static void Label (Rect position, string text) => Player.texts.Add(text);

    /// <summary>
    /// The rect and the mouse are ignored: a button counts as clicked when its text starts with the
    /// last click command, and that click is then used up, unlike Unity, which checks the mouse
    /// inside the rect.
    /// </summary>
    public static bool Button (Rect position, string text) {
        Player.texts.Add("[" + text + "]");
        if (Player.pressed == null || !text.StartsWith(Player.pressed)) return false;
        Player.pressed = null;
        return true;
    }
}

public static class Resources {
    /// <summary>
    /// Always returns a new object named after the path, unlike Unity, which returns null when no
    /// asset exists there.
    /// </summary>
    public static T Load<T> (string path) where T : Object, new() => new T { name = path };
}

public static class Application {
    public static void LoadLevel (string name) => Player.next = name;
}

public static class PlayerPrefs {
    static Dictionary<string, string> Load () {
        string[] lines = File.Exists(Player.prefsPath) ? File.ReadAllLines(Player.prefsPath) : new string[0];
        return lines.Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]);
    }

    static void Set (string key, object value) {
        Dictionary<string, string> prefs = Load();
        prefs[key] = value.ToString();
        File.WriteAllLines(Player.prefsPath, prefs.Select(p => p.Key + "=" + p.Value));
    }

    public static int GetInt (string key, int defaultValue = 0) => Load().TryGetValue(key, out string v) ? int.Parse(v) : defaultValue;
    public static float GetFloat (string key) => Load().TryGetValue(key, out string v) ? float.Parse(v) : 0;
    public static void SetInt (string key, int value) => Set(key, value);
    public static void SetFloat (string key, float value) => Set(key, value);
}
