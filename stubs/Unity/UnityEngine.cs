// Stand-in for the Unity engine (UnityEngine): not the engine, only the members that the game's
// scripts call, with no renderer and no art. The player loop that runs them is in Motor.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destruido;
        public virtual string name { get; set; }

        // False for null and for what a scene change destroyed, as in Unity.
        public static implicit operator bool(Object o) { return o != null && !o.destruido; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> cena = new List<GameObject>();
        internal List<Component> componentes = new List<Component>();
        public int layer;
        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            cena.Add(this);
            transform = (Transform)AddComponent(typeof(Transform));
            foreach (Type t in components) AddComponent(t);
        }

        public Component AddComponent(Type t)
        {
            Component c = (Component)Activator.CreateInstance(t);
            c.gameObject = this;
            componentes.Add(c);
            Motor.Acordar(c);
            return c;
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in componentes) if (c is T && !c.destruido) return (T)c;
            return null;
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }

        public static GameObject Find(string name)
        {
            // Matches the exact name only. Unlike Unity's GameObject.Find, a slash is not read as
            // a path, and with no active state here nothing is skipped as inactive.
            return cena.Find(g => g.name == name && !g.destruido);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
    }

    public class MonoBehaviour : Component
    {
        internal bool iniciado;

        public void StartCoroutine(System.Collections.IEnumerator rotina) { Motor.IniciarRotina(this, rotina); }

        public static void print(object message) { Debug.Log(message); }
    }

    public class Transform : Component
    {
        private Transform pai;
        internal List<Transform> filhos = new List<Transform>();
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Transform parent
        {
            get { return pai; }
            set
            {
                if (pai != null) pai.filhos.Remove(this);
                pai = value;
                if (pai != null) pai.filhos.Add(this);
            }
        }

        // Scale and rotation of the parents are left out: no caller needs them.
        public Vector3 position
        {
            get { return pai != null ? pai.position + localPosition : localPosition; }
            set { localPosition = pai != null ? value - pai.position : value; }
        }

        /// <summary>
        /// Finds direct children by exact name only; Unity's Transform.Find also follows a
        /// slash-separated path.
        /// </summary>
        public Transform Find(string name) { return filhos.Find(f => f.name == name); }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> lista = new List<T>();
            Juntar(this, lista);
            return lista.ToArray();
        }

        private static void Juntar<T>(Transform t, List<T> lista) where T : Component
        {
            T c = t.GetComponent<T>();
            if (c != null) lista.Add(c);
            foreach (Transform f in t.filhos) Juntar(f, lista);
        }
    }

    public class Renderer : Component { public bool enabled = true; }

    // A box of the size the scene sets, scaled by its object's localScale, around its position.
    public class Collider : Component
    {
        public bool enabled = true;
        public Vector3 size;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        /// <summary>
        /// Plays nothing, unlike Unity's AudioSource.Play.
        /// </summary>
        public void Play() { }
    }

    public static class AudioListener { public static float volume = 1f; }

    public class AnimationState
    {
        public float speed = 1f;
        public float time;
        // Every clip is a blank placeholder of one second.
        public float length = 1f;
    }

    public class Animation : Component
    {
        private Dictionary<string, AnimationState> estados = new Dictionary<string, AnimationState>();
        internal string clipe;
        internal float sentido;

        public AnimationState this[string clip]
        {
            get
            {
                if (!estados.ContainsKey(clip)) estados[clip] = new AnimationState();
                return estados[clip];
            }
        }

        /// <summary>
        /// Only records the clip and its speed. No time passes, and any name returns true, where
        /// Unity returns false for a clip the component does not have.
        /// </summary>
        public bool Play(string clip)
        {
            clipe = clip;
            sentido = this[clip].speed;
            return true;
        }
    }

    public class Camera : Component
    {
        // Screen pixels map 1:1 to world units, the screen's centre on the camera's position.
        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 centro = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
            return new Ray(transform.position + (p - centro), new Vector3(0, 0, 1));
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public static class Physics
    {
        // Rays go along +z: the nearest enabled box on a layer in the mask within the distance is hit.
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
        {
            hit = new RaycastHit();
            float melhor = float.MaxValue;
            foreach (GameObject g in GameObject.cena)
            {
                Collider c = g.collider;
                if (!c || !c.enabled || ((1 << g.layer) & layerMask) == 0) continue;
                Vector3 s = c.size, e = g.transform.localScale, d = g.transform.position - ray.origin;
                if (Math.Abs(d.x) * 2 >= s.x * e.x || Math.Abs(d.y) * 2 >= s.y * e.y) continue;
                float dist = d.z - s.z * e.z / 2;
                if (dist < 0 || dist > distance || dist >= melhor) continue;
                melhor = dist;
                hit.collider = c;
                hit.point = ray.origin + ray.direction * dist;
            }
            return hit.collider != null;
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static bool operator ==(Vector2 a, Vector2 b) { return a.x == b.x && a.y == b.y; }
        public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector2 && this == (Vector2)o; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode(); }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
        public static Vector3 operator /(Vector3 a, float f) { return new Vector3(a.x / f, a.y / f, a.z / f); }
        /// <summary>
        /// Compares each component exactly, where Unity's == counts vectors within about 1e-5 of
        /// each other as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
        /// <summary>
        /// Prints up to two decimals with trailing zeros dropped, where Unity prints a fixed number
        /// of decimals.
        /// </summary>
        public override string ToString() { return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")"; }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf
    {
        public static float Floor(float f) { return (float)Math.Floor(f); }
        public static int Min(int a, int b) { return Math.Min(a, b); }
        public static float Max(float a, float b) { return Math.Max(a, b); }
        public static float Clamp(float v, float min, float max) { return Math.Max(min, Math.Min(max, v)); }
    }

    public static class Random
    {
        private static System.Random gerador = new System.Random();
        public static int Range(int min, int max) { return gerador.Next(min, max); }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeScale = 1f;
    }

    /// <summary>
    /// Only three keys, with values 0 to 2, unlike Unity's KeyCode, whose values for these keys
    /// differ.
    /// </summary>
    public enum KeyCode { Escape, Z, X }

    public struct Touch { public Vector2 position; }

    // What the host set for this frame; Motor clears it when the frame ends.
    public static class Input
    {
        internal static bool botaoDown, botaoUp;
        internal static List<KeyCode> teclas = new List<KeyCode>();
        internal static Touch[] toques = new Touch[0];
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key) { return teclas.Contains(key); }
        /// <summary>
        /// Only button 0 ever reports a press or release here; Unity also reports the right and
        /// middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && botaoDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && botaoUp; }
        public static int touchCount { get { return toques.Length; } }
        public static Touch GetTouch(int index) { return toques[index]; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 960 by 640 here, where Unity reports the actual window or screen size.
        /// </summary>
        public static int width = 960;
        public static int height = 640;
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> valores = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) { return valores.ContainsKey(key) ? (int)valores[key] : defaultValue; }
        public static void SetInt(string key, int value) { valores[key] = value; }
        public static string GetString(string key, string defaultValue = "") { return valores.ContainsKey(key) ? (string)valores[key] : defaultValue; }
        public static void SetString(string key, string value) { valores[key] = value; }
        public static bool HasKey(string key) { return valores.ContainsKey(key); }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static void LoadLevel(string name) { Motor.cenaPedida = name; }
        public static void Quit() { Motor.encerrado = true; }
    }

    // No art here: nothing is found.
    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance) { return null; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
    }

    public class WaitForSeconds
    {
        internal float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }

    public class HideInInspector : Attribute { }
}
