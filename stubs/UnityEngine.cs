// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement,
// UnityEngine.EventSystems): only the members that the game's scripts call, doing their work in plain
// C#, and Engine, the host side that the player (play/) drives one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The frame loop: objects of the loaded scenes, life cycle, coroutines, physics, loading.</summary>
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static Action<int> Build;
        internal static bool loading;
        static int frame, sceneToLoad = -1;
        static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator it;
            public bool invoke, dead;
            public int frame;
            public float wait;
        }

        public static void Reset()
        {
            Objects.Clear(); routines.Clear(); doomed.Clear(); touching.Clear();
            sceneToLoad = -1; Time.timeScale = 1; AudioListener.volume = 1;
        }

        public static void Load(int scene)
        {
            foreach (var o in Objects.Where(o => o.transform.parent is null && !o.kept).ToList()) Kill(o);
            loading = true;
            Build(scene);
            loading = false;
            foreach (var o in Objects.ToList()) Wake(o);
        }

        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Physics(Time.deltaTime);
            var live = Starts();
            foreach (var b in live.Where(b => b.started)) if (b.isActiveAndEnabled) b.Send("Update");
            Resume(false);
            foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled) b.Send("LateUpdate");
            Resume(true);
            foreach (var o in doomed.ToList()) Kill(o);
            doomed.Clear();
            if (sceneToLoad < 0) return;
            int scene = sceneToLoad;
            sceneToLoad = -1;
            Load(scene);
            Starts();
        }

        /// <summary>Start runs before the first Update of each active behaviour.</summary>
        static List<MonoBehaviour> Starts()
        {
            var live = Behaviours();
            foreach (var b in live.Where(b => !b.started)) if (b.isActiveAndEnabled) { b.started = true; b.Send("Start"); }
            return live;
        }

        public static List<MonoBehaviour> Behaviours() =>
            Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        internal static void LoadAtEndOfFrame(int scene) => sceneToLoad = scene;
        internal static void Destroy(GameObject o) => doomed.Add(o);
        internal static IEnumerable<GameObject> Tree(GameObject root) => Objects.Where(o => o.transform.IsChildOf(root.transform)).ToList();

        internal static void Wake(GameObject o)
        {
            if (!o.activeInHierarchy) return;
            foreach (var b in o.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList()) { b.awoken = true; b.Send("Awake"); }
        }

        internal static void Activated(GameObject o)
        {
            if (loading) return;
            // No OnEnable or OnDisable is sent here, unlike Unity, which sends them when an object
            // is switched on or off.
            foreach (var t in Tree(o)) Wake(t);
            Stop(r => !r.invoke && !r.owner.gameObject.activeInHierarchy);
        }

        static void Kill(GameObject root)
        {
            foreach (var o in Tree(root))
            {
                o.destroyed = true;
                o.components.ForEach(c => c.destroyed = true);
                Objects.Remove(o);
            }
            Stop(r => r.owner.destroyed);
            touching.RemoveWhere(p => p.Item1.destroyed || p.Item2.destroyed);
        }

        // Coroutines, Invoke and the ad network's answers: an owner of null belongs to no object.
        internal static void Run(MonoBehaviour owner, IEnumerator it, bool invoke = false)
        {
            if (it is null) return;
            var r = new Routine { owner = owner, it = it, invoke = invoke };
            routines.Add(r);
            Step(r);
        }

        public static void Later(Action action) => Run(null, After(0, action));

        internal static IEnumerator After(float seconds, Action action)
        {
            yield return new WaitForSeconds(seconds);
            action();
        }

        internal static void Stop(MonoBehaviour owner, bool invoke) => Stop(r => r.owner == owner && r.invoke == invoke);

        static void Stop(Predicate<Routine> which)
        {
            foreach (var r in routines.Where(r => r.owner is not null && which(r))) r.dead = true;
            routines.RemoveAll(r => r.dead);
        }

        static void Step(Routine r)
        {
            r.frame = frame;
            try
            {
                if (r.it.MoveNext())
                {
                    r.wait = r.it.Current is WaitForSeconds w ? w.seconds : 0;
                    return;
                }
            }
            catch (Exception e) { Debug.Log(e); }
            r.dead = true;
            routines.Remove(r);
        }

        static void Resume(bool endOfFrame)
        {
            foreach (var r in routines.ToList())
            {
                if (r.dead || r.frame == frame && !endOfFrame || (r.it.Current is WaitForEndOfFrame) != endOfFrame) continue;
                if (!endOfFrame) r.wait -= Time.deltaTime;
                if (r.wait <= 0) Step(r);
            }
        }

        static void Physics(float dt)
        {
            var bodies = Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(b => b is not null).ToList();
            foreach (var b in bodies.Where(b => !b.isKinematic))
            {
                if (b.useGravity) b.velocity += new Vector3(0, -9.81f, 0) * dt;
                b.transform.position += b.velocity * dt;
            }
            var colliders = Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<SphereCollider>()).Where(c => c.enabled).ToList();
            foreach (var a in colliders.Where(c => bodies.Any(b => b.gameObject == c.gameObject)))
                foreach (var b in colliders.Where(c => c.gameObject != a.gameObject))
                {
                    if (a.destroyed || b.destroyed) continue;
                    if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) touching.Remove((a, b));
                    else if (touching.Add((a, b)))
                    {
                        // Any overlap of two enabled spheres, one of them on an object with a
                        // Rigidbody, sends OnTriggerEnter to both objects. This stub has no
                        // isTrigger and no other collider shapes, while Unity sends it only when a
                        // trigger collider is involved.
                        a.gameObject.Send("OnTriggerEnter", b);
                        b.gameObject.Send("OnTriggerEnter", a);
                    }
                }
        }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool Alive(Object o) => o is not null && !o.destroyed;
        public static implicit operator bool(Object o) => Alive(o);
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || !Alive(a) && !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Destroying a component here takes its whole object, unlike Unity, which removes only
        /// that component.
        /// </summary>
        public static void Destroy(Object o) => Engine.Destroy(o as GameObject ?? ((Component)o).gameObject);
        /// <summary>
        /// A component throws InvalidCastException here, whereas Unity keeps the component's
        /// object.
        /// </summary>
        public static void DontDestroyOnLoad(Object o) => ((GameObject)o).kept = true;

        public static T Instantiate<T>(T original) where T : Object
        {
            var prefab = original as GameObject;
            var copy = new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
            copy.components.Clear();
            // Only the root's components are copied, field by field, so fields that pointed at the
            // original's objects still do. Unity also clones the children and points such
            // references at the clone's own parts.
            foreach (var c in prefab.components) copy.Add((Component)c.MemberwiseClone());
            Engine.Wake(copy);
            return copy as T;
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly List<Component> components = new List<Component>();
        public Transform transform;
        internal bool kept;
        bool active = true;

        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            Add(types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            foreach (var t in types.Where(t => t != typeof(RectTransform))) Add((Component)Activator.CreateInstance(t));
            Engine.Objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Activated(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component c)
        {
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (c is Transform t) transform = t;
            return c;
        }

        internal void Send(string method, params object[] args)
        {
            foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Send(method, args);
        }

        /// <summary>
        /// A name with slashes is matched here as one whole name, whereas Unity reads it as a path.
        /// </summary>
        public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool isActiveAndEnabled => enabled && !destroyed && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Calls a method of this script by name, as the engine does; what it throws is logged.</summary>
        internal object Send(string method, params object[] args)
        {
            var key = (GetType(), method);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m is null) return null;
            try { return m.Invoke(this, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); return null; }
        }

        public void StartCoroutine(string method, object arg = null) => Engine.Run(this, Send(method, arg) as IEnumerator);
        public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);
        public void Invoke(string method, float time) => Engine.Run(this, Engine.After(time, () => Send(method)), true);
        public void CancelInvoke() => Engine.Stop(this, true);
    }

    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition, eulerAngles;

        public Vector3 position
        {
            // Parents only offset the position here; Unity also applies the parent's rotation and
            // scale.
            get => parent is null ? localPosition : parent.position + localPosition;
            set => localPosition = parent is null ? value : value - parent.position;
        }

        public Vector3 up => Turn(new Vector3(0, 1, 0));
        public void Translate(float x, float y, float z) => position += Turn(new Vector3(x, y, z));
        public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);

        internal bool IsChildOf(Transform t)
        {
            for (var x = this; x is not null; x = x.parent) if (ReferenceEquals(x, t)) return true;
            return false;
        }

        // Local axes to world: turned about z, then x, then y, as Unity applies Euler angles.
        Vector3 Turn(Vector3 v)
        {
            double d = Math.PI / 180, z = eulerAngles.z * d, x = eulerAngles.x * d, y = eulerAngles.y * d;
            v = new Vector3((float)(v.x * Math.Cos(z) - v.y * Math.Sin(z)), (float)(v.x * Math.Sin(z) + v.y * Math.Cos(z)), v.z);
            v = new Vector3(v.x, (float)(v.y * Math.Cos(x) - v.z * Math.Sin(x)), (float)(v.y * Math.Sin(x) + v.z * Math.Cos(x)));
            return new Vector3((float)(v.x * Math.Cos(y) + v.z * Math.Sin(y)), v.y, (float)(-v.x * Math.Sin(y) + v.z * Math.Cos(y)));
        }
    }

    public class RectTransform : Transform { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool useGravity = true, isKinematic;

        /// <summary>A force acting for one fixed step of 0.02 s on a mass of 1.</summary>
        public void AddForce(Vector3 force)
        {
            if (!isKinematic) velocity += force * 0.02f;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    /// <summary>A blank placeholder picture, known by the name of what it shows.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) => this.name = name;
    }

    public class Camera : Behaviour
    {
        const float Width = 1080, Height = 1920;
        static readonly float tan = (float)Math.Tan(Math.PI / 6);
        public float nearClipPlane = 0.3f;

        /// <summary>
        /// The first enabled camera on an active object counts as main here, with no tag check;
        /// Unity picks an enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c is not null && c.enabled);

        Vector3 Slope(Vector3 s) => new Vector3((s.x - Width / 2) / (Height / 2) * tan, (s.y - Height / 2) / (Height / 2) * tan, 1);
        public Vector3 ScreenToWorldPoint(Vector3 s) => transform.position + Slope(s) * s.z;
        public Ray ScreenPointToRay(Vector3 s) => new Ray(transform.position, Slope(s).normalized);

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var d = p - transform.position;
            // This projects onto a fixed 1080×1920 screen and ignores the camera's rotation. Unity
            // uses the camera's rotation, field of view and the real screen size.
            return new Vector3(Width / 2 + d.x / d.z / tan * Height / 2, Height / 2 + d.y / d.z / tan * Height / 2, d.z);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public float sqrMagnitude => x * x + y * y + z * z;
        public Vector3 normalized => sqrMagnitude > 1e-10f ? this * (1 / (float)Math.Sqrt(sqrMagnitude)) : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);

        public static float Distance(Vector3 a, Vector3 b) => (float)Math.Sqrt((a - b).sqrMagnitude);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);

        public static Color Lerp(Color x, Color y, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
        }

        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F2}, {1:F2}, {2:F2}, {3:F2})", r, g, b, a);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Time
    {
        public static float deltaTime, timeScale = 1;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
    }

    /// <summary>Saved values, kept in a plain text file: PLAYERPREFS_FILE, or playerprefs.txt here.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> prefs;
        static string FileName => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        /// <summary>
        /// Values live here in a text file of key=value lines, rewritten on every change. Unity
        /// keeps them in platform storage and writes them on Save or on quitting.
        /// </summary>
        static Dictionary<string, int> Prefs => prefs ??= System.IO.File.Exists(FileName)
            ? System.IO.File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => Prefs.TryGetValue(key, out var v) ? v : 0;
        public static void SetInt(string key, int value) { Prefs[key] = value; Save(); }
        public static void DeleteKey(string key) { Prefs.Remove(key); Save(); }
        public static void DeleteAll() { Prefs.Clear(); Save(); }
        static void Save() => System.IO.File.WriteAllLines(FileName, Prefs.Select(p => p.Key + "=" + p.Value));
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class WaitForEndOfFrame { }

    /// <summary>The speaker: each sound that plays is a line with its volume.</summary>
    public class AudioSource : Behaviour
    {
        public void Play() => Console.WriteLine("sound: " + name + " at volume " + AudioListener.volume.ToString(CultureInfo.InvariantCulture));
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1;
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("open URL: " + url);
    }

    /// <summary>The player log is standard error.</summary>
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    /// <summary>Android's side of the bridge: records what is asked of it; starting an activity prints the intent.</summary>
    public class AndroidJavaObject
    {
        readonly string what;
        readonly List<string> calls = new List<string>();
        public AndroidJavaObject(string className, params object[] args) => what = className + (args.Length > 0 ? "(" + string.Join(", ", args) + ")" : "");

        public T Call<T>(string method, params object[] args)
        {
            calls.Add(method + " " + string.Join(" = ", args));
            return (T)(object)this;
        }

        public void Call(string method, params object[] args) => Console.WriteLine("android: " + what + "." + method + " " + string.Join(", ", args));
        public T GetStatic<T>(string field) => (T)(typeof(T) == typeof(string) ? what + "." + field : (object)new AndroidJavaObject(what + "." + field));
        public T CallStatic<T>(string method, params object[] args) => (T)(object)new AndroidJavaObject(what + "." + method, args);
        public override string ToString() => what + (calls.Count > 0 ? " [" + string.Join("; ", calls) + "]" : "");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class SerializeField : Attribute { }

    public class HideInInspector : Attribute { }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public float fillAmount = 1;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene changes at the end of the frame: all but the kept objects go, then scene i is built.</summary>
        public static void LoadScene(int scene) => Engine.LoadAtEndOfFrame(scene);
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}
