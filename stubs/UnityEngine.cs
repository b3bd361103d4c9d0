// Stand-in for the Unity engine, not the engine: the members the scripts call, plus the host-side
// members (Engine, and a few fields the host sets) that the example and the tests use. 2D only:
// rotations turn about z, triggers and clicks use x and y. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) {}
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	/// <summary>Keeps its Euler angles, each in 0..360 as the engine gives them back.</summary>
	public struct Quaternion
	{
		Vector3 angles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public Vector3 eulerAngles { get { return angles; } }
		public static Quaternion Euler(float x, float y, float z)
		{
			Quaternion q = new Quaternion();
			q.angles = new Vector3(wrap(x), wrap(y), wrap(z));
			return q;
		}
		static float wrap(float a) { a %= 360; return a < 0 ? a + 360 : a; }
		/// <summary>
		/// Adding Euler angles is exact only for turns about a single axis; Unity composes true
		/// quaternions.
		/// </summary>
		public static Quaternion operator *(Quaternion a, Quaternion b) { return Euler(a.angles.x + b.angles.x, a.angles.y + b.angles.y, a.angles.z + b.angles.z); }
		/// <summary>
		/// Unity defines no unary minus on Quaternion; here it negates the angles in place of
		/// Quaternion.Inverse.
		/// </summary>
		public static Quaternion operator -(Quaternion a) { return Euler(-a.angles.x, -a.angles.y, -a.angles.z); }
		/// <summary>
		/// Turns v about z only and ignores the x and y angles, unlike Unity's full rotation.
		/// </summary>
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			double r = q.angles.z * Math.PI / 180;
			return new Vector3((float)(v.x * Math.Cos(r) - v.y * Math.Sin(r)), (float)(v.x * Math.Sin(r) + v.y * Math.Cos(r)), v.z);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Bounds
	{
		public Vector3 center, size;
		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
	}

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Tan(float f) { return (float)Math.Tan(f); }
		public static float Atan(float f) { return (float)Math.Atan(f); }
	}

	public static class Random
	{
		static System.Random r = new System.Random();
		public static int seed { set { r = new System.Random(value); } }
		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max) { return min < max ? r.Next(min, max) : min; }
		public static float Range(float min, float max) { return min + (float)r.NextDouble() * (max - min); }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 1280x720 until the host changes it, where Unity reports the real screen.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	/// <summary>The host sets buttons, mousePosition (pixels from bottom left) and touches.</summary>
	public static class Input
	{
		public static bool[] buttons = new bool[3];
		public static Vector3 mousePosition;
		public static List<Touch> touches = new List<Touch>();
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButton(int button) { return buttons[button]; }
		internal static bool clicked;
		internal static Vector2 gui { get { return new Vector2(mousePosition.x, Screen.height - mousePosition.y); } }
	}

	public static class GUI
	{
		/// <summary>True on the frame of a click inside rect (GUI y runs down from the top).</summary>
		public static bool Button(Rect rect, string text, string style) { return Input.clicked && rect.Contains(Input.gui); }
		public static bool RepeatButton(Rect rect, string text, string style) { return Input.buttons[0] && rect.Contains(Input.gui); }
	}

	public static class Application
	{
		public static string persistentDataPath = ".";
		public static string loadedLevelName = "";
		public static void LoadLevel(string name) { Engine.pending = name; }
	}

	public class AndroidJavaClass
	{
		/// <summary>
		/// Ignores className and binds no Java class, unlike Unity's, which reaches the named Java
		/// class.
		/// </summary>
		public AndroidJavaClass(string className) {}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// Ignored: AddComponent here does not add the required component, as Unity's AddComponent
		/// does.
		/// </summary>
		public RequireComponent(Type type) {}
	}

	public class Object
	{
		public string name;

		public static Object Instantiate(Object original)
		{
			// Accepts only GameObjects: a component throws InvalidCastException here, while Unity
			// clones the component's object and returns the component.
			GameObject o = (GameObject)original;
			return Instantiate(o, o.transform.position, o.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject c = copy((GameObject)original, null);
			c.name = original.name + "(Clone)";
			c.transform.localPosition = position;
			c.transform.localRotation = rotation;
			return c;
		}

		static GameObject copy(GameObject o, Transform parent)
		{
			GameObject c = new GameObject(o.name);
			c.tag = o.tag;
			c.transform.localPosition = o.transform.localPosition;
			c.transform.localRotation = o.transform.localRotation;
			c.transform.localScale = o.transform.localScale;
			c.transform.attach(parent);
			foreach (Component k in o.components)
				if (!(k is Transform))
					c.components.Add(k.copy(c));
			foreach (Transform t in o.transform.children.ToArray())
				copy(t.gameObject, c.transform);
			return c;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
				Engine.doomed.Add(obj);
		}

		public static void DestroyImmediate(Object obj)
		{
			// A component throws InvalidCastException here; Unity's DestroyImmediate also takes
			// components.
			Engine.remove((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject o = target as GameObject ?? ((Component)target).gameObject;
			o.kept = true;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool kept, destroyed, isPrefab;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		/// <summary>Host side: an object outside the scene, as a prefab is; only its clones are found and run.</summary>
		public static GameObject prefab(string name)
		{
			GameObject o = new GameObject(name);
			o.isPrefab = true;
			return o;
		}

		internal bool live { get { return !destroyed && !transform.root.gameObject.isPrefab; } }

		/// <summary>Host side, as the editor adds a component.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			// Neither Awake nor OnEnable is ever called, while Unity calls them as the component
			// is added.
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
				if (c is T)
					return c as T;
			return null;
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public T GetComponentInChildren<T>() where T : class
		{
			T c = GetComponent<T>();
			foreach (Transform t in transform.children)
				c = c ?? t.gameObject.GetComponentInChildren<T>();
			return c;
		}

		public static GameObject Find(string name)
		{
			// Compares the whole name, so a path with '/' matches nothing, while Unity's Find
			// treats it as a path.
			return Engine.objects.Find(o => o.name == name && o.live);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(o => o.tag == tag && o.live).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }

		internal virtual Component copy(GameObject owner)
		{
			// A shallow copy: fields that refer to objects inside the original still point there,
			// where Unity repoints them to the matching objects in the clone.
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		internal override Component copy(GameObject owner)
		{
			MonoBehaviour c = (MonoBehaviour)base.copy(owner);
			c.started = false;
			return c;
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform up;
		internal List<Transform> children = new List<Transform>();
		public int childCount { get { return children.Count; } }

		internal void attach(Transform p)
		{
			if (up != null)
				up.children.Remove(this);
			up = p;
			if (p != null)
				p.children.Add(this);
		}

		/// <summary>Setting it keeps the world position, rotation and scale.</summary>
		public Transform parent
		{
			get { return up; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				attach(value);
				position = p;
				rotation = r;
				Vector3 ps = up == null ? new Vector3(1, 1, 1) : up.lossyScale;
				localScale = new Vector3(div(s.x, ps.x), div(s.y, ps.y), div(s.z, ps.z));
			}
		}

		static float div(float a, float b) { return b == 0 ? a : a / b; }

		public Transform root { get { return up == null ? this : up.root; } }

		public Vector3 lossyScale { get { return up == null ? localScale : Vector3.Scale(up.lossyScale, localScale); } }

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + up.rotation * Vector3.Scale(up.lossyScale, localPosition); }
			set
			{
				if (up == null)
				{
					localPosition = value;
					return;
				}
				Vector3 d = -up.rotation * (value - up.position), s = up.lossyScale;
				localPosition = new Vector3(div(d.x, s.x), div(d.y, s.y), div(d.z, s.z));
			}
		}

		public Quaternion rotation
		{
			get { return up == null ? localRotation : up.rotation * localRotation; }
			set { localRotation = up == null ? value : -up.rotation * value; }
		}

		public void Rotate(Vector3 axis, float angle)
		{
			localRotation = localRotation * Quaternion.Euler(axis.x * angle, axis.y * angle, axis.z * angle);
		}

		/// <summary>A child by name, or a path of names such as "life/opora_lf".</summary>
		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string n in path.Split('/'))
			{
				t = t.children.Find(c => c.gameObject.name == n);
				if (t == null)
					return null;
			}
			return t;
		}

		public Transform FindChild(string name) { return Find(name); }
	}

	public class Sprite : Object
	{
		public Vector2 size;
		/// <summary>Host side: a blank placeholder of the given size in world units.</summary>
		public Sprite(float width, float height) { size = new Vector2(width, height); }
	}

	public class Renderer : Component
	{
		internal virtual Vector2 size { get { return new Vector2(0, 0); } }
		/// <summary>The sprite's size times the object's world scale.</summary>
		public Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				// Ignores rotation and centres the box on the position, where Unity bounds the
				// rotated sprite around its pivot.
				return new Bounds(transform.position, new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), 0));
			}
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		internal override Vector2 size { get { return sprite == null ? new Vector2(0, 0) : sprite.size; } }
	}

	public class Camera : Component
	{
		public float orthographicSize = 5;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get
			{
				// Takes any live camera, ignoring the MainCamera tag that Unity's Camera.main
				// requires.
				GameObject o = Engine.objects.Find(g => g.live && g.GetComponent<Camera>() != null);
				return o == null ? null : o.GetComponent<Camera>();
			}
		}

		/// <summary>Pixels from the bottom left.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			// z is always 0 here, where Unity gives the distance from the camera.
			return new Vector3((p.x - c.x + aspect * orthographicSize) / (2 * aspect * orthographicSize) * Screen.width,
				(p.y - c.y + orthographicSize) / (2 * orthographicSize) * Screen.height, 0);
		}

		internal Vector2 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector2(c.x + (p.x / Screen.width - 0.5f) * 2 * aspect * orthographicSize, c.y + (p.y / Screen.height - 0.5f) * 2 * orthographicSize);
		}
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public class Animator : Component
	{
		public float speed = 1;
		Dictionary<string, int> ints = new Dictionary<string, int>();
		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { int v; ints.TryGetValue(name, out v); return v; }
	}

	public class Collider2D : Component
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	/// <summary>
	/// Host side: the engine's frame loop, scene loading and quitting. Scene builders are registered
	/// by name and run by Application.LoadLevel at the end of a frame.
	/// </summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static string pending;
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static bool held;
		/// <summary>What the scripts threw; each was logged, and the frame went on, as in the engine.</summary>
		public static List<Exception> errors = new List<Exception>();

		public static void scene(string name, Action build) { scenes[name] = build; }

		/// <summary>A new start: no objects, no pending load, input and time cleared.</summary>
		public static void reset()
		{
			objects.Clear();
			doomed.Clear();
			contacts.Clear();
			errors.Clear();
			pending = null;
			held = false;
			Application.loadedLevelName = "";
			Input.buttons = new bool[3];
			Input.touches.Clear();
			SmartLocalization.LanguageManager.instance = null;
		}

		/// <summary>Loads a scene at once, as the engine does with the first scene.</summary>
		public static void load(string name)
		{
			Application.LoadLevel(name);
			finish();
		}

		public static void step(float dt)
		{
			Time.deltaTime = dt;
			foreach (MonoBehaviour b in behaviours(false))
			{
				b.started = true;
				call(b, "Start");
			}
			// Update runs before triggers and OnMouseDown, whereas Unity runs physics triggers and
			// mouse events before Update.
			foreach (MonoBehaviour b in behaviours(true))
				call(b, "Update");
			physics();
			Input.clicked = Input.buttons[0] && !held;
			held = Input.buttons[0];
			if (Input.clicked && Camera.main != null)
				mouseDown(Camera.main.ScreenToWorldPoint(Input.mousePosition));
			foreach (MonoBehaviour b in behaviours(true))
				call(b, "OnGUI");
			Input.clicked = false;
			finish();
		}

		public static void quit()
		{
			foreach (MonoBehaviour b in behaviours(true))
				call(b, "OnApplicationQuit");
		}

		/// <summary>The objects there at the call, each skipped once it is removed (DestroyImmediate).</summary>
		static IEnumerable<MonoBehaviour> behaviours(bool started)
		{
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (o.live && c is MonoBehaviour && ((MonoBehaviour)c).started == started)
						yield return (MonoBehaviour)c;
		}

		static void call(Component c, string name, params object[] args)
		{
			MethodInfo m;
			if (!methods.TryGetValue((c.GetType(), name), out m))
				methods[(c.GetType(), name)] = m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// Methods run only when their parameter count matches. A Start that returns
			// IEnumerator is invoked, but its body never runs, whereas Unity runs it as a
			// coroutine.
			if (m == null || m.GetParameters().Length != args.Length)
				return;
			try
			{
				m.Invoke(c, args);
			}
			catch (TargetInvocationException e)
			{
				errors.Add(e.InnerException);
				Console.WriteLine(e.InnerException);
			}
		}

		static void send(GameObject o, string name, params object[] args)
		{
			foreach (Component c in o.components.ToArray())
				if (c is MonoBehaviour)
					call(c, name, args);
		}

		static Rect box(Collider2D c)
		{
			// Casts to BoxCollider2D, so any other Collider2D throws here.
			Vector2 s = ((BoxCollider2D)c).size;
			Vector3 p = c.transform.position, k = c.transform.lossyScale;
			float w = Math.Abs(s.x * k.x), h = Math.Abs(s.y * k.y);
			return new Rect(p.x - w / 2, p.y - h / 2, w, h);
		}

		static bool overlap(Rect a, Rect b) { return a.x < b.x + b.width && b.x < a.x + a.width && a.y < b.y + b.height && b.y < a.y + a.height; }

		/// <summary>OnTriggerEnter2D on both objects when two boxes start to overlap.</summary>
		static void physics()
		{
			// Any two overlapping boxes trigger, without the Rigidbody2D or isTrigger that Unity
			// needs, and OnTriggerStay2D and OnTriggerExit2D are never sent.
			List<Collider2D> l = new List<Collider2D>();
			foreach (GameObject o in objects)
				if (o.live && o.GetComponent<Collider2D>() != null)
					l.Add(o.GetComponent<Collider2D>());
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < l.Count; i++)
				for (int j = i + 1; j < l.Count; j++)
					if (overlap(box(l[i]), box(l[j])))
					{
						now.Add((l[i], l[j]));
						if (!contacts.Contains((l[i], l[j])))
						{
							send(l[i].gameObject, "OnTriggerEnter2D", l[j]);
							send(l[j].gameObject, "OnTriggerEnter2D", l[i]);
						}
					}
			contacts = now;
		}

		static void mouseDown(Vector2 p)
		{
			foreach (GameObject o in objects.ToArray())
				if (o.live && o.GetComponent<Collider2D>() != null && box(o.GetComponent<Collider2D>()).Contains(p))
					send(o, "OnMouseDown");
		}

		/// <summary>End of frame: destroys what was marked, then loads a pending scene.</summary>
		static void finish()
		{
			while (doomed.Count > 0)
			{
				Object d = doomed[0];
				doomed.RemoveAt(0);
				if (d is GameObject)
					remove((GameObject)d);
				else if (((Component)d).gameObject.components.Remove((Component)d))
					call((Component)d, "OnDestroy");
			}
			if (pending == null)
				return;
			string name = pending;
			pending = null;
			foreach (GameObject o in objects.ToArray())
				if (o.transform.parent == null && !o.kept)
					remove(o);
			Application.loadedLevelName = name;
			scenes[name]();
		}

		internal static void remove(GameObject o)
		{
			if (o.destroyed)
				return;
			o.destroyed = true;
			foreach (Transform t in o.transform.children.ToArray())
				remove(t.gameObject);
			send(o, "OnDestroy");
			o.transform.attach(null);
			objects.Remove(o);
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
