// A plain stand-in for the Unity engine, written from what this game's scripts call: levels, and
// the frame that the host runs in the engine's order.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Application {

		public static string loadedLevelName;
		/// <summary>
		/// Set when the game asks to quit; the host ends then.
		/// </summary>
		public static bool quitRequested;
		/// <summary>
		/// The host's callback that builds a level's objects when the level loads.
		/// </summary>
		public static Action<string> levelBuilder;

		internal static readonly List<GameObject> destroyed = new List<GameObject>();
		static string levelToLoad;
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
		static GameObject hovered;

		/// <summary>
		/// At the end of the frame every object leaves and the level's builder runs.
		/// </summary>
		public static void LoadLevel(string name) {
			levelToLoad = name;
		}

		public static void Quit() {
			quitRequested = true;
		}

		/// <summary>
		/// For the host: runs one frame. New scripts get Awake, then Start; bodies move; triggers
		/// and the pointer send their messages; every script gets Update; the Animators advance;
		/// then destroyed objects leave, the presses clear and a requested level loads.
		/// </summary>
		public static void RunFrame() {
			List<GameObject> objects = GameObject.scene.ToList();
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			List<MonoBehaviour> fresh = behaviours.FindAll(b => !b.started);
			foreach (MonoBehaviour b in fresh)
				b.Receive("Awake", null);
			foreach (MonoBehaviour b in fresh) {
				b.started = true;
				b.Receive("Start", null);
			}

			foreach (GameObject o in objects) {
				Rigidbody2D body = o.GetComponent<Rigidbody2D>();
				if (body != null)
					o.transform.position += body.velocity * Time.deltaTime;
			}

			List<BoxCollider2D> boxes = objects.Select(o => o.GetComponent<BoxCollider2D>()).Where(b => b != null).ToList();
			HashSet<(BoxCollider2D, BoxCollider2D)> now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if ((boxes[i].isTrigger || boxes[j].isTrigger) && boxes[i].Overlaps(boxes[j]))
						now.Add((boxes[i], boxes[j]));
			foreach (var pair in now.Except(touching))
				Touch(pair, "OnTriggerEnter2D");
			foreach (var pair in touching.Except(now))
				Touch(pair, "OnTriggerExit2D");
			touching = now;

			Vector2 point = Input.pointer.GetValueOrDefault();
			GameObject over = Input.pointer == null ? null : boxes.Find(b => b.Overlaps(point, point))?.gameObject;
			if (hovered != null && hovered != over)
				hovered.SendMessage("OnMouseExit");
			hovered = over;
			if (over != null)
				over.SendMessage("OnMouseOver");
			if (over != null && Input.pointerDown)
				over.SendMessage("OnMouseDown");

			foreach (MonoBehaviour b in behaviours)
				b.Receive("Update", null);
			foreach (GameObject o in objects)
				o.GetComponent<Animator>()?.Advance();

			GameObject.scene.RemoveAll(destroyed.Contains);
			destroyed.Clear();
			Input.keysDown.Clear();
			Input.buttonsDown.Clear();
			Input.pointerDown = false;
			if (levelToLoad != null) {
				GameObject.scene.Clear();
				touching.Clear();
				hovered = null;
				loadedLevelName = levelToLoad;
				levelToLoad = null;
				levelBuilder(loadedLevelName);
			}
		}

		// Each of the two objects hears of the other's box.
		static void Touch((BoxCollider2D, BoxCollider2D) pair, string message) {
			pair.Item1.gameObject.SendMessage(message, pair.Item2);
			pair.Item2.gameObject.SendMessage(message, pair.Item1);
		}
	}
}
