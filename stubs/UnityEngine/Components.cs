// Stand-in for the Unity engine's components, math types and services that the game's scripts use.
// No renderer, sound device or network: sprites and clips are blank placeholders, and the state is only kept.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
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

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class Animator : Behaviour {
		public float speed = 1;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public class GUIText : Behaviour {
		public string text = "";
		public int fontSize;
	}

	// A box of size around its object (1×1 unless set).
	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2(1, 1);
	}

	public static class Physics2D {
		// The enabled collider of an active object whose box holds the point; of several, the one with the lowest z.
		public static Collider2D OverlapPoint(Vector2 point) {
			Collider2D found = null;
			foreach (GameObject g in GameObject.scene) {
				Collider2D c = g.collider2D;
				Vector3 p = g.transform.position;
				if (g.activeSelf && c && c.enabled && Math.Abs(point.x - p.x) <= c.size.x / 2 && Math.Abs(point.y - p.y) <= c.size.y / 2
					&& (!found || p.z < found.transform.position.z))
					found = c;
			}
			return found;
		}
	}

	public class Camera : Behaviour {
		public static Camera main = new Camera();
		public float aspect;

		// A world unit a pixel.
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position;
		}
	}

	public static class Screen {
		public static int width = 720;
		public static int height = 1280;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	// Stand-in for the Google Play sign-in and leaderboard service: a local player, the best score per board kept here.
	public static class Social {
		public static LocalUser localUser = new LocalUser();
		public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();

		public static void ReportScore(long score, string board, Action<bool> callback) {
			bool signedIn = localUser.authenticated;
			if (signedIn) {
				long best;
				scores[board] = scores.TryGetValue(board, out best) ? Math.Max(best, score) : score;
			}
			callback(signedIn);
		}

		public static void ShowLeaderboardUI() {
			Debug.Log("Leaderboard:" + (scores.Count == 0 ? " empty" : ""));
			foreach (KeyValuePair<string, long> s in scores)
				Debug.Log(s.Key + " " + s.Value);
		}
	}

	public class LocalUser {
		public bool authenticated;

		public void Authenticate(Action<bool> callback) {
			authenticated = true;
			callback(true);
		}
	}
}
