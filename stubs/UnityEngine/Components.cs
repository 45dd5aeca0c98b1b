// A plain stand-in for the Unity engine, written from what this game's scripts call: the built-in
// components, which draw, sound and animate nothing but keep the state that the scripts set.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	/// <summary>
	/// An image known by its name alone.
	/// </summary>
	public class Sprite : Object {

		public string name;

		public Sprite(string name) {
			this.name = name;
		}
	}

	public class AudioSource : Component {

		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}

	public class ParticleSystem : Component {

		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}

	/// <summary>
	/// A body with no gravity and no collision response: each frame it moves by velocity times
	/// Time.deltaTime.
	/// </summary>
	public class Rigidbody2D : Component {

		public Vector2 velocity;
		public float mass = 1;

		public void AddForce(Vector2 force) {
			velocity.x += force.x / mass * Time.fixedDeltaTime;
			velocity.y += force.y / mass * Time.fixedDeltaTime;
		}
	}

	public class Collider2D : Component {
		public bool isTrigger;
	}

	/// <summary>
	/// A box of size, centred on the object's position plus offset.
	/// </summary>
	public class BoxCollider2D : Collider2D {

		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		/// <summary>
		/// True when the box meets the rectangle from min to max.
		/// </summary>
		internal bool Overlaps(Vector2 min, Vector2 max) {
			float x = transform.position.x + offset.x, y = transform.position.y + offset.y;
			return x - size.x / 2 <= max.x && min.x <= x + size.x / 2 && y - size.y / 2 <= max.y && min.y <= y + size.y / 2;
		}

		internal bool Overlaps(BoxCollider2D other) {
			Vector2 centre = other.transform.position + (Vector3) other.offset, half = other.size * 0.5f;
			return Overlaps(new Vector2(centre.x - half.x, centre.y - half.y), new Vector2(centre.x + half.x, centre.y + half.y));
		}
	}

	public class Camera : Component {

		/// <summary>
		/// The camera on the object tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}
	}

	/// <summary>
	/// Keeps parameters and a current state; the host stands for the controller asset with Play and
	/// AddTransition. Every clip is 1 s long.
	/// </summary>
	public class Animator : Component {

		Dictionary<string, object> values = new Dictionary<string, object>();
		readonly List<(string from, string to, Func<Animator, bool> when)> transitions = new List<(string, string, Func<Animator, bool>)>();
		string state;
		float time;

		public void SetBool(string name, bool value) {
			values[name] = value;
		}

		public void SetInteger(string name, int value) {
			values[name] = value;
		}

		public void SetFloat(string name, float value) {
			values[name] = value;
		}

		public void SetTrigger(string name) {
			values[name] = true;
		}

		public bool GetBool(string name) {
			return values.TryGetValue(name, out object value) && (bool) value;
		}

		public int GetInteger(string name) {
			return values.TryGetValue(name, out object value) ? (int) value : 0;
		}

		public float GetFloat(string name) {
			return values.TryGetValue(name, out object value) ? (float) value : 0;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) {
			return new AnimatorStateInfo(state, time);
		}

		/// <summary>
		/// For the host: enters the state at time 0.
		/// </summary>
		public void Play(string stateName) {
			state = stateName;
			time = 0;
		}

		/// <summary>
		/// For the host: goes from a state, or from any other state where from is null, to a state
		/// when the condition holds. Checked once a frame after the scripts' Updates, in the order
		/// added; the first that holds is taken.
		/// </summary>
		public void AddTransition(string from, string to, Func<Animator, bool> when) {
			transitions.Add((from, to, when));
		}

		internal void Advance() {
			time += Time.deltaTime;
			foreach (var t in transitions)
				if ((t.from == null ? t.to != state : t.from == state) && t.when(this)) {
					Play(t.to);
					return;
				}
		}

		internal override Component CopyTo(GameObject owner) {
			Animator copy = (Animator) base.CopyTo(owner);
			copy.values = new Dictionary<string, object>(values);
			return copy;
		}

		/// <summary>
		/// For the host's print: the state, then each parameter as name=value.
		/// </summary>
		public override string ToString() {
			string text = state;
			foreach (KeyValuePair<string, object> value in values)
				text += " " + value.Key + "=" + value.Value;
			return text;
		}
	}

	public struct AnimatorStateInfo {

		readonly string name;

		/// <summary>
		/// Time in the state over the clip's length of 1 s; it keeps growing past 1.
		/// </summary>
		public readonly float normalizedTime;

		internal AnimatorStateInfo(string name, float normalizedTime) {
			this.name = name;
			this.normalizedTime = normalizedTime;
		}

		public bool IsName(string name) {
			return this.name == name;
		}
	}
}
