// Stand-in for the game engine, not the engine itself. It holds only the types and members of the
// namespaces UnityEngine and UnityEngine.UI that the scripts of src/ call, written from those calls,
// plus the few members that the host (example/) needs to step frames, keep its scene list and size a
// collider. What it holds works: objects and components, frames, sphere physics, scene loads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// The object leaves the scene at the end of the frame that is t seconds of game time away.
		public static void Destroy(Object obj, float t = 0)
		{
			GameObject go = obj as GameObject;
			if (go != null)
				go.dueToGo = Math.Min(go.dueToGo, Time.time + t);
		}

		// Copies the object of the given component (or the given object), with its components and
		// their field values, into the scene, and returns the copy of what was given.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Component part = original as Component;
			GameObject from = part != null ? part.gameObject : (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)");
			copy.tag = from.tag;
			copy.components.Clear();
			foreach (Component c in from.components)
			{
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour)
					((MonoBehaviour)clone).started = false;
				copy.components.Add(clone);
			}
			copy.transform = copy.GetComponent<Transform>();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return part != null ? copy.GetComponent(part.GetType()) : copy;
		}
	}

	public sealed class GameObject : Object
	{
		// The loaded scene, in the order its objects were made. A prefab is an object taken out of it.
		public static List<GameObject> loaded = new List<GameObject>();
		public readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal float dueToGo = float.MaxValue;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			loaded.Add(this);
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component GetComponent(string type)
		{
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return loaded.FirstOrDefault(g => g.activeSelf && g.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return loaded.Where(g => g.activeSelf && g.tag == tag).ToArray();
		}

		// Calls the method of that name, public or not, on each component that has one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray())
				Call(c, methodName, value);
		}

		// A fault in a script is logged, as the engine does, and the frame goes on.
		internal static void Call(Component c, string methodName, object value)
		{
			string key = c.GetType().FullName + "." + methodName;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
				methods[key] = m = c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null)
				return;
			try
			{
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + c.GetType().Name + "." + methodName + ")");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		Vector3 angles;

		// x: pitch, y: yaw, z: roll, in degrees from 0 to 360.
		public Vector3 eulerAngles
		{
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		public Quaternion rotation
		{
			get { return new Quaternion(angles); }
			set { angles = value.euler; }
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float flat = (float)Math.Sqrt(d.x * d.x + d.z * d.z);
			eulerAngles = new Vector3(Mathf.Atan2(-d.y, flat) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}

		// Turns a local direction by the pitch, then the yaw (no roll is ever set).
		public Vector3 TransformDirection(Vector3 direction)
		{
			float pitch = angles.x * Mathf.Deg2Rad, yaw = angles.y * Mathf.Deg2Rad;
			float y = direction.y * Mathf.Cos(pitch) - direction.z * Mathf.Sin(pitch);
			float z = direction.y * Mathf.Sin(pitch) + direction.z * Mathf.Cos(pitch);
			return new Vector3(direction.x * Mathf.Cos(yaw) + z * Mathf.Sin(yaw), y, z * Mathf.Cos(yaw) - direction.x * Mathf.Sin(yaw));
		}

		static float Wrap(float degrees)
		{
			return (degrees % 360 + 360) % 360;
		}
	}

	// Kept as the euler angles that it stands for.
	public struct Quaternion
	{
		internal Vector3 euler;

		internal Quaternion(Vector3 euler)
		{
			this.euler = euler;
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

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		internal float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		internal static float Dot(Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Plane
	{
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180 / Math.PI);
		public const float Deg2Rad = (float)(Math.PI / 180);

		public static float Atan2(float y, float x)
		{
			return (float)Math.Atan2(y, x);
		}

		public static float Cos(float f)
		{
			return (float)Math.Cos(f);
		}

		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		internal static float time;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void DrawRay(Vector3 start, Vector3 dir)
		{
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public enum ScreenOrientation
	{
		LandscapeLeft
	}

	public static class Screen
	{
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
		public static ScreenOrientation orientation;
	}

	public static class Application
	{
		// The host's scene list, in the engine's order: each scene's name and what builds it.
		public static List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
		public static int loadedLevel;
		// Set by Quit: the host stops.
		public static bool quitting;
		static int pending = -1;
		static bool inFrame;

		public static void LoadLevel(string name)
		{
			int index = levels.FindIndex(l => string.Equals(l.Key, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
				Console.WriteLine("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				LoadLevel(index);
		}

		// A load asked for in a frame is done at its end; one asked for between frames (a press
		// that the host passes on) at once, as at the end of the frame the press belongs to.
		public static void LoadLevel(int index)
		{
			pending = index;
			if (!inFrame)
				Load();
		}

		static void Load()
		{
			GameObject.loaded.Clear();
			loadedLevel = pending;
			pending = -1;
			levels[loadedLevel].Value();
		}

		public static void Quit()
		{
			quitting = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}

		// One frame, for the host: Start, Update, physics, OnGUI, due destroys, a scene load.
		public static void Frame()
		{
			inFrame = true;
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			GameObject[] scene = GameObject.loaded.ToArray();
			foreach (MonoBehaviour b in Live(scene))
				if (!b.started)
				{
					b.started = true;
					GameObject.Call(b, "Start", null);
				}
			foreach (MonoBehaviour b in Live(scene))
				if (b.started)
					GameObject.Call(b, "Update", null);
			Physics.Step();
			GUI.draws.Clear();
			foreach (MonoBehaviour b in Live(scene))
				if (b.started)
					GameObject.Call(b, "OnGUI", null);
			GameObject.loaded.RemoveAll(g => g.dueToGo <= Time.time);
			inFrame = false;
			if (pending >= 0)
				Load();
		}

		// Each enabled behaviour of an active object, checked when its turn comes.
		static IEnumerable<MonoBehaviour> Live(GameObject[] scene)
		{
			foreach (GameObject g in scene)
				foreach (Component c in g.components.ToArray())
					if (g.activeSelf && c is MonoBehaviour && ((MonoBehaviour)c).enabled)
						yield return (MonoBehaviour)c;
		}
	}

	public class Collider : Component
	{
		// A sphere around the object's position.
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		// The nearest collider that the ray enters within maxDistance; never one that holds the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction * (1 / direction.magnitude);
			float nearest = maxDistance;
			foreach (Collider c in Colliders())
			{
				Vector3 o = origin - c.transform.position;
				float b = Vector3.Dot(o, d), q = Vector3.Dot(o, o) - c.radius * c.radius;
				if (q <= 0 || b * b < q)
					continue;
				float t = -b - (float)Math.Sqrt(b * b - q);
				if (t >= 0 && t <= nearest)
				{
					nearest = t;
					hitInfo.collider = c;
				}
			}
			return hitInfo.collider != null;
		}

		// Moves each rigidbody, then tells each pair of colliders that met during the step: a pair
		// with a trigger each frame, any other pair on its first frame of contact.
		internal static void Step()
		{
			float dt = Time.deltaTime;
			if (dt == 0)
				return;
			Collider[] all = Colliders().ToArray();
			Vector3[] from = all.Select(c => c.transform.position).ToArray();
			foreach (GameObject g in GameObject.loaded.ToArray())
			{
				Rigidbody body = g.GetComponent<Rigidbody>();
				if (g.activeSelf && body != null)
					g.transform.position += body.velocity * dt;
			}
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					if (!Met(from[i] - from[j], a.transform.position - b.transform.position, a.radius + b.radius))
						continue;
					if (a.isTrigger || b.isTrigger)
					{
						a.gameObject.SendMessage("OnTriggerStay", b);
						b.gameObject.SendMessage("OnTriggerStay", a);
						continue;
					}
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (!touching.Contains(pair))
					{
						a.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = b.gameObject });
						b.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			touching = now;
		}

		// Whether the gap between two centres, going from d0 to d1 in the step, came within reach.
		static bool Met(Vector3 d0, Vector3 d1, float reach)
		{
			Vector3 move = d1 - d0;
			float length = Vector3.Dot(move, move);
			float t = length == 0 ? 0 : Math.Clamp(-Vector3.Dot(d0, move) / length, 0, 1);
			Vector3 closest = d0 + move * t;
			return Vector3.Dot(closest, closest) <= reach * reach;
		}

		static IEnumerable<Collider> Colliders()
		{
			return GameObject.loaded.Where(g => g.activeSelf).Select(g => g.GetComponent<Collider>()).Where(c => c != null);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
			}
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		public void Play()
		{
			if (enabled)
				isPlaying = true;
		}
	}

	public class AudioListener : Behaviour
	{
	}

	public class Animation : Behaviour
	{
		// The clip last played.
		public string playing;

		public void Play(string animation)
		{
			playing = animation;
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public static class GUI
	{
		// What this frame's OnGUI drew: each texture and where.
		public static List<KeyValuePair<Texture, Rect>> draws = new List<KeyValuePair<Texture, Rect>>();

		public static void DrawTexture(Rect position, Texture image)
		{
			if (image == null)
				Console.WriteLine("warning: GUI.DrawTexture skipped a null texture");
			else
				draws.Add(new KeyValuePair<Texture, Rect>(image, position));
		}
	}
}

namespace UnityEngine.UI
{
	// A scene's slider starts full.
	public class Slider : Behaviour
	{
		float current = 1;

		public float value
		{
			get { return current; }
			set { current = Math.Clamp(value, 0, 1); }
		}
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
	}
}
