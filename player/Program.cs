// The stand-in player: does the Unity player's part for the game (it loads scene 0 and runs the frames),
// fed from commands typed one a line: tap NAME, hold NAME, release, back, wait SECONDS, send NAME MESSAGE [OTHER], look.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {
	static Vector2 held;

	public static void Main() {
		Engine.levelBuilder = Scenes.Build;
		Application.LoadLevel(0);
		Engine.Frame();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Do(line);
	}

	public static void Do(string line) {
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
		GameObject other = w.Length > 3 ? GameObject.Find(w[3]) : null;
		if (w.Length == 0 || (!target && (w[0] == "tap" || w[0] == "hold" || w[0] == "send")) || (w.Length > 3 && !other)) {
			Console.WriteLine("? " + line);
			return;
		}
		switch (w[0]) {
		case "tap":
			Touch(Place(target), TouchPhase.Began);
			Touch(Place(target), TouchPhase.Ended);
			Input.touches = new Touch[0];
			break;
		case "hold":
			Touch(held = Place(target), TouchPhase.Began);
			Feed(held, TouchPhase.Stationary);
			break;
		case "release":
			Touch(held, TouchPhase.Ended);
			Input.touches = new Touch[0];
			break;
		case "back":
			Input.keysDown.Add(KeyCode.Escape);
			Engine.Frame();
			break;
		case "wait":
			for (int i = (int)Math.Round(float.Parse(w[1]) * 60); i > 0 && !Engine.quit; i--)
				Engine.Frame();
			break;
		case "send":
			target.SendMessage(w[2], other ? other.collider2D : null);
			Engine.Frame();
			break;
		case "look":
			Look();
			break;
		default:
			Console.WriteLine("? " + line);
			break;
		}
	}

	static Vector2 Place(GameObject g) {
		return new Vector2(g.transform.position.x, g.transform.position.y);
	}

	static void Feed(Vector2 position, TouchPhase phase) {
		Input.touches = new Touch[] { new Touch { position = position, phase = phase } };
	}

	static void Touch(Vector2 position, TouchPhase phase) {
		Feed(position, phase);
		Engine.Frame();
	}

	// The scene as the screen would show it: active objects (balls as a count), texts, playing audio.
	static void Look() {
		List<GameObject> shown = GameObject.scene.Where(g => g.activeSelf).ToList();
		List<GameObject> others = shown.Where(g => !g.name.StartsWith("ball") && g.name != "JarBall").ToList();
		Console.WriteLine("shown: " + string.Join(" ", others.Select(g => g.name)));
		Console.WriteLine("balls: " + (shown.Count - others.Count));
		foreach (GameObject g in others) {
			GUIText text = g.GetComponent(typeof(GUIText)) as GUIText;
			if (text)
				Console.WriteLine(g.name + ": " + text.text);
		}
		Console.WriteLine("playing: " + string.Join(" ", others.Where(g => g.GetComponent(typeof(AudioSource)) is AudioSource a && a.isPlaying).Select(g => g.name)));
	}
}
