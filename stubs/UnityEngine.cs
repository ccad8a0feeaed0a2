// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only the members the scripts call,
// with the engine's behaviour where a result depends on it. No physics, rendering or editor.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		// Like the engine, finds active objects only.
		public static GameObject Find(string name) {
			return Host.objects.Find(o => o.active && o.name == name);
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		internal List<Invocation> invokes = new List<Invocation>();

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			invokes.Add(new Invocation { method = methodName, due = Host.time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName) {
			invokes.RemoveAll(i => i.method == methodName);
		}
	}

	class Invocation {
		public string method;
		public double due;
		public float rate;
	}

	// Positions and angles add up along the parents; rotation does not turn the children.
	public class Transform : Component {
		Transform parentTransform;
		Vector3 localPosition;
		public Vector3 localEulerAngles;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles {
			get { return parentTransform == null ? localEulerAngles : parentTransform.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parentTransform == null ? value : value - parentTransform.eulerAngles; }
		}

		// Keeps the world pose, as the engine does.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position, e = eulerAngles;
				parentTransform = value;
				position = p;
				eulerAngles = e;
			}
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class CharacterController : Collider {
		public float height = 2;
		public float radius = 0.5f;
	}

	public class Camera : Behaviour {
		public static Camera main {
			// Returns the first object tagged MainCamera whether or not it is active or its Camera
			// enabled, unlike the engine, which gives the first enabled camera with that tag.
			get { return Host.objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>(); }
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material {
		public Color color;
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();
		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
		public void SetTextureScale(string name, Vector2 value) { scales[name] = value; }
		public Vector2 GetTextureOffset(string name) { return offsets.GetValueOrDefault(name); }
		public Vector2 GetTextureScale(string name) { return scales.GetValueOrDefault(name); }
	}

	// The host sets these, as the device would.
	public static class Input {
		public static bool[] mouseButtons = new bool[3];
		public static Vector3 mousePosition;
		public static bool GetMouseButton(int button) { return mouseButtons[button]; }
	}

	public static class Screen {
		/// <summary>
		/// Fixed at 1920 in this stub, where the engine reports the real screen's width; GodTests
		/// take a quarter of it as 480.
		/// </summary>
		public static int width = 1920;
	}

	public static class Time {
		/// <summary>
		/// A fixed 0.02 s per frame here, unlike the engine, whose frame time varies; Host plays 50
		/// frames for each second.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector4 {
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color clear { get { return new Color(0, 0, 0, 0); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }

		public static Color Lerp(Color a, Color b, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public static implicit operator Color(Vector4 v) { return new Color(v.x, v.y, v.z, v.w); }

		// Equal within the engine's tolerance: the difference, as a 4-vector, shorter than 1e-5.
		public static bool operator ==(Color p, Color q) {
			float dr = p.r - q.r, dg = p.g - q.g, db = p.b - q.b, da = p.a - q.a;
			return dr * dr + dg * dg + db * db + da * da < 1e-10f;
		}
		public static bool operator !=(Color p, Color q) { return !(p == q); }
		public override bool Equals(object o) { return o is Color c && this == c; }
		public override int GetHashCode() { return 0; }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
		public Color color;
	}
}
