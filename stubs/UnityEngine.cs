// Stand-in for the Unity engine's UnityEngine API, not the engine itself: only the members that the
// game's scripts, the example host and the tests call. Nothing simulates physics, sound or drawing;
// the host (example/) builds the scenes, runs the frames and sets the screen, touches, tilt, car
// velocity and wheel rpm that the engine and the phone would give.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		// Removes the object from the scene at once; the host runs each frame over a snapshot.
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject) GameObject.live.Remove(gameObject);
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return GameObject.live.SelectMany(g => g.components).OfType<T>().ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";

		public GameObject()
		{
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		public Transform transform { get; }

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject FindGameObjectWithTag(string tag) => live.FirstOrDefault(g => g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	// There is no parenting, so local angles are the world angles. Angles are kept within 0..360
	// and applied in Unity's order: roll about z, then pitch about x, then yaw about y.
	public class Transform : Component
	{
		private const float Rad = (float)Math.PI / 180;
		private Vector3 angles;

		public Vector3 position { get; set; }

		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}

		public Vector3 localEulerAngles
		{
			get => eulerAngles;
			set => eulerAngles = value;
		}

		public Vector3 forward
		{
			get => new Vector3(Cos(angles.x) * Sin(angles.y), -Sin(angles.x), Cos(angles.x) * Cos(angles.y));
			set
			{
				if (value.magnitude == 0) return;
				eulerAngles = new Vector3(-(float)Math.Asin(value.y / value.magnitude) / Rad, (float)Math.Atan2(value.x, value.z) / Rad, 0);
			}
		}

		public Vector3 up => new Vector3(-Sin(angles.z) * Cos(angles.y) + Cos(angles.z) * Sin(angles.x) * Sin(angles.y), Cos(angles.z) * Cos(angles.x), Sin(angles.z) * Sin(angles.y) + Cos(angles.z) * Sin(angles.x) * Cos(angles.y));

		public void LookAt(Transform target) => forward = target.position - position;

		// Adds the angles, which is exact for the spins about one axis that the scripts make.
		public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles = angles + new Vector3(xAngle, yAngle, zAngle);

		private static float Sin(float degrees) => (float)Math.Sin(degrees * Rad);

		private static float Cos(float degrees) => (float)Math.Cos(degrees * Rad);

		private static float Wrap(float degrees)
		{
			degrees %= 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0, 0);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		// Approximate, as the engine's: equal when less than 1e-5 apart.
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;

		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public override bool Equals(object other) => other is Vector3 v && x == v.x && y == v.y && z == v.z;

		public override int GetHashCode() => (x, y, z).GetHashCode();
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color green => new Color(0, 1, 0);
		public static Color white => new Color(1, 1, 1);
		public static Color gray => new Color(0.5f, 0.5f, 0.5f);
		public static Color red => new Color(1, 0, 0);
		public static Color black => new Color(0, 0, 0);
		public static Color clear => new Color(0, 0, 0, 0);
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public static float Max(float a, float b) => Math.Max(a, b);
	}

	public static class Random
	{
	}

	// A GUI element is placed by its transform, in viewport units (0..1 spans the screen), plus its
	// own pixel offset; one moved out of the viewport is never hit.
	public abstract class GUIElement : Behaviour
	{
		public abstract Rect GetScreenRect();

		public bool HitTest(Vector3 screenPosition)
		{
			var rect = GetScreenRect();
			return screenPosition.x >= rect.x && screenPosition.x < rect.x + rect.width && screenPosition.y >= rect.y && screenPosition.y < rect.y + rect.height;
		}

		// A rect given in pixels, moved by the transform's viewport position.
		protected Rect Place(float x, float y, float width, float height)
		{
			return new Rect(x + transform.position.x * Screen.width, y + transform.position.y * Screen.height, width, height);
		}
	}

	// Text is anchored at its upper left and drawn in fixed glyphs of GlyphWidth x GlyphHeight px.
	public class GUIText : GUIElement
	{
		public const float GlyphWidth = 16;
		public const float GlyphHeight = 24;
		public string text = "";
		public Color color = Color.white;
		public Vector2 pixelOffset;

		public override Rect GetScreenRect() => Place(pixelOffset.x, pixelOffset.y - GlyphHeight, text.Length * GlyphWidth, GlyphHeight);
	}

	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public override Rect GetScreenRect() => Place(pixelInset.x, pixelInset.y, pixelInset.width, pixelInset.height);
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class LineRenderer : Component
	{
		private Vector3[] positions = new Vector3[0];

		public int positionCount
		{
			get => positions.Length;
			set => Array.Resize(ref positions, value);
		}

		public void SetPosition(int index, Vector3 position) => positions[index] = position;

		public Vector3 GetPosition(int index) => positions[index];
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// Set by the host each frame, in the phone's place.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	// The host runs one fixed step of 0.02 s a frame.
	public static class Time
	{
		public static float deltaTime => 0.02f;
	}

	// The host names its scenes in build order, sets loadedLevel when it loads one, and carries out
	// levelToLoad, the scene asked for during a frame, after that frame.
	public static class Application
	{
		public static string[] levels = new string[0];
		public static int loadedLevel;
		public static int levelToLoad = -1;

		public static void LoadLevel(int index) => levelToLoad = index;

		public static void LoadLevel(string name) => LoadLevel(Array.IndexOf(levels, name));
	}

	// The save: ints and floats kept apart, a missing key reads 0. Save() writes one key a line to
	// the file that the PLAYERPREFS environment variable names (PlayerPrefs.txt in the working
	// folder by default), which is read back when the next run first uses PlayerPrefs.
	public static class PlayerPrefs
	{
		private static readonly string path = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		private static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		static PlayerPrefs()
		{
			if (!File.Exists(path)) return;
			foreach (var fields in File.ReadAllLines(path).Select(line => line.Split('\t')))
			{
				if (fields[1] == "int") ints[fields[0]] = int.Parse(fields[2], CultureInfo.InvariantCulture);
				else floats[fields[0]] = float.Parse(fields[2], CultureInfo.InvariantCulture);
			}
		}

		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;

		public static float GetFloat(string key) => floats.TryGetValue(key, out var value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
			floats.Remove(key);
		}

		public static void SetFloat(string key, float value)
		{
			floats[key] = value;
			ints.Remove(key);
		}

		public static void DeleteAll()
		{
			ints.Clear();
			floats.Clear();
		}

		public static void Save()
		{
			var lines = ints.Select(p => p.Key + "\tint\t" + p.Value.ToString(CultureInfo.InvariantCulture));
			File.WriteAllLines(path, lines.Concat(floats.Select(p => p.Key + "\tfloat\t" + p.Value.ToString(CultureInfo.InvariantCulture))));
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public float drag;
	}

	public class Collider : Component
	{
	}

	public struct WheelFrictionCurve
	{
		public float stiffness;
		public float extremumValue;
		public float asymptoteValue;
	}

	// rpm is set by the host in the physics engine's place.
	public class WheelCollider : Collider
	{
		public float rpm;
		public float steerAngle;
		public float motorTorque;
		public float brakeTorque;
		public WheelFrictionCurve forwardFriction;
		public WheelFrictionCurve sidewaysFriction;
		public float suspensionDistance;
		public float radius;
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	// The only thing to hit is flat ground at y = 0.
	public static class Physics
	{
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			var distance = direction.y == 0 ? -1 : -origin.y / direction.y * direction.magnitude;
			if (distance < 0 || distance > maxDistance) return false;
			hitInfo.point = origin + direction * (distance / direction.magnitude);
			return true;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;

		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
	}
}
