// Stand-in for the Unity engine: only the members that the scripts in src/Scripts call, and the few
// that the example host needs to play Unity's part. No rendering, physics, audio output or scenes.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public static void Destroy(Object obj) { Destroy(obj, 0); }
        public static void Destroy(Object obj, float t)
        {
            // Destroying a component removes its whole GameObject in this stub, unlike Unity,
            // which removes only that component. With no delay the object leaves the scene at
            // once, not at the end of the frame.
            GameObject g = obj as GameObject ?? ((Component)obj).gameObject;
            g.dieAt = Math.Min(g.dieAt, Time.time + t);
            if (t <= 0) GameObject.scene.Remove(g);
        }
    }

    public class GameObject : Object
    {
        // The live objects; the host takes out those whose Destroy time has come.
        public static List<GameObject> scene = new List<GameObject>();
        public float dieAt = float.MaxValue;
        public string tag = "Untagged";
        public List<Component> components = new List<Component>();
        public Transform transform;
        public GameObject(string name) { this.name = name; scene.Add(this); transform = AddComponent<Transform>(); }
        public static GameObject Find(string name) { return scene.Find(g => g.name == name); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }
        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
        /// <summary>
        /// A missing method is skipped silently here, unlike Unity, where SendMessage by default
        /// logs an error when no component receives it.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
                c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    ?.Invoke(c, value == null ? null : new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public Animation animation { get { return gameObject.GetComponent<Animation>(); } }
    }

    public class Transform : Component { public Vector3 position; }
    public class Behaviour : Component { public bool enabled = true; }
    public class MonoBehaviour : Behaviour { }
    public class GUITexture : Behaviour { }
    public class Collider : Component { }
    public class GUIStyle { }
    public class AudioClip : Object { }

    public class Animation : Behaviour
    {
        public List<string> played = new List<string>();
        public void Play(string name) { if (enabled) played.Add(name); }
    }

    public struct Vector3 { public float x, y, z; }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector3 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
        public override string ToString() { return $"({x:0.#}, {y:0.#}, {width:0.#}, {height:0.#})"; }
    }

    /// <summary>
    /// The screen is a fixed 1280 by 720, unlike Unity, where these report the real window size.
    /// </summary>
    public static class Screen { public static int width = 1280, height = 720; }
    public static class Time { public static float time, timeScale = 1; }
    public static class AudioListener { public static float volume = 1; }

    public static class AudioSource
    {
        public static List<string> played = new List<string>();
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { played.Add(clip.name); }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        // Set by the host for one frame; the mouse position is in GUI coordinates, from the top left.
        public static KeyCode keyUp;
        public static Vector3 mousePosition;
        public static bool mouseHeld;
        public static bool mouseUp;
        public static bool GetKeyUp(KeyCode key) { return key == keyUp; }
    }

    public static class GUI
    {
        // What is drawn in this frame.
        public static List<string> drawn = new List<string>();
        public static void Label(Rect position, string text, GUIStyle style) { drawn.Add($"label \"{text}\" {position}"); }
        public static bool RepeatButton(Rect position, string text) { return Press(position, text, Input.mouseHeld); }
        public static bool Button(Rect position, string text) { return Press(position, text, Input.mouseUp); }
        static bool Press(Rect position, string text, bool pressed)
        {
            drawn.Add($"button \"{text}\" {position}");
            return pressed && position.Contains(Input.mousePosition);
        }
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static bool quit;
        public static void LoadLevel(string name) { loadedLevelName = name; }
        public static void Quit() { quit = true; }
    }
}
