// Stand-in for the Unity player's loop: frames, the clock, coroutines and level loads.
// The stand-in player registers its level builder here and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Engine {
		public static Action<int> levelBuilder;
		public static bool quit;
		public static int frame;
		internal static int pendingLevel = -1;

		private class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
		}
		private static readonly List<Routine> routines = new List<Routine>();

		// The clock: 1/60 s a frame.
		public static float time { get { return frame / 60f; } }

		internal static void Run(MonoBehaviour owner, IEnumerator body) {
			if (!body.MoveNext())
				return;
			WaitForSeconds wait = body.Current as WaitForSeconds;
			routines.Add(new Routine { owner = owner, body = body, resumeAt = time + (wait != null ? wait.seconds : 0.001f) });
		}

		private static bool Live(MonoBehaviour m) {
			return !m.gameObject.destroyed && m.gameObject.activeSelf && m.enabled;
		}

		public static void Frame() {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject g in GameObject.scene.ToArray())
				foreach (Component c in g.components)
					if (c is MonoBehaviour && Live((MonoBehaviour)c))
						scripts.Add((MonoBehaviour)c);
			foreach (MonoBehaviour m in scripts)
				if (!m.started && Live(m)) {
					m.started = true;
					m.Call("Start", null);
				}
			foreach (MonoBehaviour m in scripts)
				if (Live(m))
					m.Call("Update", null);
			// Only routines of destroyed objects are dropped here, so a routine on a deactivated
			// object keeps running in this stub, while Unity stops an object's coroutines when it
			// is deactivated.
			foreach (Routine r in routines.ToArray())
				if (r.owner.gameObject.destroyed)
					routines.Remove(r);
				else if (time >= r.resumeAt) {
					routines.Remove(r);
					Run(r.owner, r.body);
				}
			frame++;
			Input.keysDown.Clear();
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				foreach (GameObject g in GameObject.scene.ToArray())
					if (!g.kept)
						Object.Destroy(g);
				routines.RemoveAll(r => r.owner.gameObject.destroyed);
				Application.loadedLevel = level;
				levelBuilder(level);
			}
		}

		// A fresh start: no objects, kept or not, the clock at 0, no input, no one signed in.
		public static void Reset() {
			foreach (GameObject g in GameObject.scene.ToArray())
				Object.Destroy(g);
			routines.Clear();
			frame = 0;
			quit = false;
			pendingLevel = -1;
			Input.touches = new Touch[0];
			Social.localUser = new LocalUser();
			Social.scores.Clear();
		}
	}

	public static class Application {
		public static int loadedLevel;

		public static void LoadLevel(int index) {
			Engine.pendingLevel = index;
		}

		public static void Quit() {
			Engine.quit = true;
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class Input {
		// What the player feeds for the current frame; a phone reports its first touch as the mouse as well.
		public static Touch[] touches = new Touch[0];
		public static readonly List<KeyCode> keysDown = new List<KeyCode>();

		public static int touchCount { get { return touches.Length; } }
		public static Vector3 mousePosition { get { return touches.Length > 0 ? touches[0].position : new Vector2(); } }

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && touches.Length > 0 && touches[0].phase == TouchPhase.Began;
		}

		public static bool GetKeyDown(KeyCode key) {
			return keysDown.Contains(key);
		}
	}

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27 }

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Random {
		private static System.Random rng = new System.Random();

		public static int seed { set { rng = new System.Random(value); } }

		public static float Range(float min, float max) {
			return min + (float)rng.NextDouble() * (max - min);
		}

		public static int Range(int min, int max) {
			return max > min ? rng.Next(min, max) : min;
		}
	}
}
