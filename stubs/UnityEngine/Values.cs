// A plain stand-in for the Unity engine, written from what this game's scripts call: values, time,
// input, layers and the line test.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector2 {

		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public float magnitude { get { return (float) Math.Sqrt(x * x + y * y); } }
		public Vector2 normalized { get { return magnitude > 0 ? this * (1 / magnitude) : this; } }

		public static Vector2 operator *(Vector2 v, float f) {
			return new Vector2(v.x * f, v.y * f);
		}

		public static implicit operator Vector2(Vector3 v) {
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return (float) Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	/// <summary>
	/// A rotation, carried from object to object and never applied.
	/// </summary>
	public struct Quaternion {
	}

	public struct Color {

		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf {

		public static float Abs(float f) {
			return Math.Abs(f);
		}

		/// <summary>
		/// 1 for zero and above, -1 below.
		/// </summary>
		public static float Sign(float f) {
			return f >= 0 ? 1 : -1;
		}
	}

	public static class Random {

		static readonly System.Random source = new System.Random();

		public static float value { get { return (float) source.NextDouble(); } }
	}

	/// <summary>
	/// Every frame lasts 0.02 s.
	/// </summary>
	public static class Time {
		public static readonly float deltaTime = 0.02f;
		public static readonly float fixedDeltaTime = 0.02f;
	}

	public static class Debug {

		/// <summary>
		/// Writes to standard error, as the player writes its log.
		/// </summary>
		public static void Log(object message) {
			Console.Error.WriteLine(message);
		}
	}

	public enum KeyCode { Escape, RightControl }

	/// <summary>
	/// The host sets the axes, which stay until changed, presses keys and buttons for one frame,
	/// and sets the pointer in world units, since the stand-in has no screen.
	/// </summary>
	public static class Input {

		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static readonly HashSet<string> buttonsDown = new HashSet<string>();
		/// <summary>
		/// Null while the pointer is away.
		/// </summary>
		public static Vector2? pointer;
		public static bool pointerDown;

		public static float GetAxis(string axisName) {
			return axes.TryGetValue(axisName, out float value) ? value : 0;
		}

		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}

		public static bool GetButtonDown(string buttonName) {
			return buttonsDown.Contains(buttonName);
		}

		public static void ResetInputAxes() {
			axes.Clear();
			keysDown.Clear();
			buttonsDown.Clear();
			pointer = null;
			pointerDown = false;
		}
	}

	public static class LayerMask {

		/// <summary>
		/// Layer names by number: the built-in ones, then the user layers that the host names as
		/// the project's settings would.
		/// </summary>
		public static readonly string[] names = new string[32];

		static LayerMask() {
			names[0] = "Default";
			names[1] = "TransparentFX";
			names[2] = "Ignore Raycast";
			names[4] = "Water";
		}

		/// <summary>
		/// -1 for a name no layer has.
		/// </summary>
		public static int NameToLayer(string layerName) {
			return Array.IndexOf(names, layerName);
		}
	}

	public static class Physics2D {

		/// <summary>
		/// True when a box on a layer in the mask meets the bounds of the segment.
		/// </summary>
		public static bool Linecast(Vector2 start, Vector2 end, int layerMask) {
			Vector2 min = new Vector2(Math.Min(start.x, end.x), Math.Min(start.y, end.y));
			Vector2 max = new Vector2(Math.Max(start.x, end.x), Math.Max(start.y, end.y));
			foreach (GameObject o in GameObject.scene) {
				BoxCollider2D box = o.GetComponent<BoxCollider2D>();
				if ((layerMask & 1 << o.layer) != 0 && box != null && box.Overlaps(min, max))
					return true;
			}
			return false;
		}
	}
}
