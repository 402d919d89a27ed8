// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): not Unity, and no part of it. The
// transforms, math, settings, assets and UI parts that the game's scripts call, done plainly:
// rotations are real, PlayerPrefs live in one file, Resources gives the host's prefabs or blank
// placeholders. Members marked "host-only" are not Unity's.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = new Quaternion(0, 0, 0, 1);
		public Vector3 localScale = Vector3.one;
		internal readonly List<Transform> children = new List<Transform>();
		private Transform mParent;

		/// <summary>Setting the parent keeps the local values.</summary>
		public Transform parent
		{
			get { return mParent; }
			// Unlike Unity, whose parent setter keeps the world position and changes the local
			// values to match, this one leaves localPosition, localRotation and localScale as they
			// are, so the world position follows the new parent.
			set {
				if (!ReferenceEquals(mParent, null)) {
					mParent.children.Remove(this);
				}
				mParent = value;
				if (!ReferenceEquals(value, null)) {
					value.children.Add(this);
				}
			}
		}

		public Transform root { get { return parent == null ? this : parent.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.toWorld(localPosition); }
			set { localPosition = parent == null ? value : parent.toLocal(value); }
		}

		internal Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : parent.rotation.inverse * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		/// <summary>Turns the object so that its forward axis points at the target, its up axis towards worldUp.</summary>
		public void LookAt (Transform target, Vector3 worldUp)
		{
			Vector3 forward = (target.position - position).normalized;
			Vector3 right = Vector3.cross(worldUp, forward).normalized;
			Vector3 up = Vector3.cross(forward, right);
			Vector3 angles = Quaternion.angles(forward.x, forward.y, forward.z, right.y, up.y);
			rotation = Quaternion.Euler(angles.x, angles.y, angles.z);
		}

		private Vector3 toWorld (Vector3 point)
		{
			Vector3 inParent = localPosition + localRotation * Vector3.scale(localScale, point);
			return parent == null ? inParent : parent.toWorld(inParent);
		}

		private Vector3 toLocal (Vector3 point)
		{
			Vector3 inParent = parent == null ? point : parent.toLocal(point);
			Vector3 unrotated = localRotation.inverse * (inParent - localPosition);
			return new Vector3(unrotated.x / localScale.x, unrotated.y / localScale.y, unrotated.z / localScale.z);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		internal Vector3 normalized { get { return this * (1f / (float)Math.Sqrt(x * x + y * y + z * z)); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		internal static Vector3 scale (Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		internal static Vector3 cross (Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	/// <summary>Rotations in degrees; Euler turns about z, then x, then y, as Unity does.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion Euler (float x, float y, float z)
		{
			return about(new Vector3(0, 1, 0), y) * about(new Vector3(1, 0, 0), x) * about(new Vector3(0, 0, 1), z);
		}

		public Vector3 eulerAngles
		{
			get {
				return angles(2 * (x * z + w * y), 2 * (y * z - w * x), 1 - 2 * (x * x + y * y), 2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
			}
		}

		internal Quaternion inverse { get { return new Quaternion(-x, -y, -z, w); } }

		/// <summary>The Euler angles, each from 0 to 360, of the rotation matrix with these elements (row, column).</summary>
		internal static Vector3 angles (float m02, float m12, float m22, float m10, float m11)
		{
			double[] radians = { Math.Asin(Math.Max(-1, Math.Min(1, -m12))), Math.Atan2(m02, m22), Math.Atan2(m10, m11) };
			float[] degrees = new float[3];
			for (int i = 0; i < 3; i++) {
				degrees[i] = (float)((radians[i] * 180 / Math.PI + 360) % 360);
			}
			return new Vector3(degrees[0], degrees[1], degrees[2]);
		}

		private static Quaternion about (Vector3 axis, float degrees)
		{
			double half = degrees * Math.PI / 360;
			Vector3 v = axis * (float)Math.Sin(half);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			                      a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			                      a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			                      a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.cross(axis, v) * 2;
			return v + t * q.w + Vector3.cross(axis, t);
		}
	}

	public static class Mathf
	{
		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Math.Max(0, Math.Min(1, t));
		}

		/// <summary>Lerp that goes the short way round 360 degrees.</summary>
		public static float LerpAngle (float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			return Lerp(a, a + (delta > 180 ? delta - 360 : delta), t);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; internal set; }
	}

	public static class Random
	{
		private static readonly System.Random random = new System.Random();

		/// <summary>From min up to max, max left out.</summary>
		public static int Range (int min, int max)
		{
			return random.Next(min, max);
		}

		/// <summary>From min to max, both included.</summary>
		public static float Range (float min, float max)
		{
			return min + (max - min) * (float)(random.Next() / (double)(int.MaxValue - 1));
		}
	}

	/// <summary>Int and string settings, read from one file on first use and written to it by Save.</summary>
	public static class PlayerPrefs
	{
		private static string mPath = "PlayerPrefs.txt";
		private static Dictionary<string, object> mValues;

		/// <summary>Host-only: the file that holds the settings.</summary>
		public static string path
		{
			get { return mPath; }
			set { mPath = value; mValues = null; }
		}

		private static Dictionary<string, object> values
		{
			get {
				if (mValues == null) {
					mValues = new Dictionary<string, object>();
					foreach (string line in File.Exists(mPath) ? File.ReadAllLines(mPath) : new string[0]) {
						string[] parts = line.Split(' ');
						string value = Uri.UnescapeDataString(parts[2]);
						mValues[Uri.UnescapeDataString(parts[1])] = parts[0] == "int" ? (object)int.Parse(value) : value;
					}
				}
				return mValues;
			}
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
		}

		public static void SetInt (string key, int value) { values[key] = value; }
		public static void SetString (string key, string value) { values[key] = value; }
		public static void DeleteKey (string key) { values.Remove(key); }
		public static void DeleteAll () { values.Clear(); }

		public static void Save ()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> entry in values) {
				lines.Add((entry.Value is int ? "int " : "string ") + Uri.EscapeDataString(entry.Key) + " " + Uri.EscapeDataString(entry.Value.ToString()));
			}
			File.WriteAllLines(mPath, lines);
		}
	}

	/// <summary>Gives the prefab registered under a path, else a blank placeholder of the asked type, the same on every load.</summary>
	public static class Resources
	{
		private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static Object Load (string path)
		{
			return Load(path, typeof(GameObject));
		}

		public static T Load<T> (string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		private static Object Load (string path, Type type)
		{
			Object asset;
			// An unknown path, or one holding an asset of another type, gets a new blank asset
			// stored under it; Unity's Load returns null for an asset it cannot find.
			if (!assets.TryGetValue(path, out asset) || !type.IsInstanceOfType(asset)) {
				string name = path.Substring(path.LastIndexOf('/') + 1);
				asset = type == typeof(GameObject) ? new GameObject(name, false) : (Object)Activator.CreateInstance(type);
				asset.name = name;
				assets[path] = asset;
			}
			return asset;
		}

		internal static void register (string path, Func<GameObject> recipe)
		{
			GameObject prefab = (GameObject)Load(path, typeof(GameObject));
			prefab.recipe = recipe;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			// Writes to standard output, where Unity writes to its console and log.
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		/// <summary>The loaded scene's name, which the host sets.</summary>
		public static string loadedLevelName { get; internal set; } = string.Empty;

		public static void OpenURL (string url)
		{
			// Only prints the address; Unity opens it in the system's browser.
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		/// <summary>Stand-in only: the state that Play was last given.</summary>
		public string stateName;

		public void Play (string stateName)
		{
			// Only records the name; no animation state changes, unlike Unity's Animator.
			this.stateName = stateName;
		}
	}

	public class RuntimeAnimatorController : Object
	{
	}

	/// <summary>Keeps a clip per state name in place of the wrapped controller's.</summary>
	public class AnimatorOverrideController : RuntimeAnimatorController
	{
		private readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
		public RuntimeAnimatorController runtimeAnimatorController;

		public AnimatorOverrideController (RuntimeAnimatorController controller)
		{
			runtimeAnimatorController = controller;
		}

		public AnimationClip this[string stateName]
		{
			get { AnimationClip clip; clips.TryGetValue(stateName, out clip); return clip; }
			set { clips[stateName] = value; }
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>Stand-in only: the clip that PlayOneShot played last.</summary>
		public AudioClip lastOneShot;

		/// <summary>
		/// Play and Stop only flip isPlaying, and PlayOneShot only records the clip; no sound
		/// plays, unlike Unity's AudioSource.
		/// </summary>
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public void PlayOneShot (AudioClip clip) { lastOneShot = clip; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float nearClipPlane = 0.3f;
	}

	public class AnimationClip : Object { }
	public class AudioClip : Object { }
	public class Material : Object { }
	public class Font : Object { }
	public class Sprite : Object { }
	public class HideInInspector : Attribute { }

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
		public int fontSize = 14;
		public Color color;
		public Font font;
	}

	/// <summary>A slider from 0 to 1: values outside are clamped.</summary>
	public class Slider : Behaviour
	{
		private float mValue;
		/// <summary>
		/// The range is fixed at 0 to 1; Unity's Slider clamps to minValue and maxValue, which
		/// default to those but can be changed.
		/// </summary>
		public float value { get { return mValue; } set { mValue = Math.Max(0, Math.Min(1, value)); } }
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
