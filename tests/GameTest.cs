using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and AppController are static: one test at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest {
	protected readonly StringWriter log = new StringWriter();

	protected GameTest() {
		Engine.Reset();
		Engine.levelBuilder = Scenes.Build;
		AppController.Reset();
		AppController.LvlReached = 1;
		AppController.TotalScore = 0;
		AppController.isSound = true;
		GamePlaySound.AudioBegin = false;
		ballpass.check = false;
		Screen.width = 720;
		Screen.height = 1280;
		UnityEngine.Random.seed = 1;
		System.Console.SetOut(log);
	}

	protected static void Load(int level) {
		Application.LoadLevel(level);
		Engine.Frame();
		Engine.Frame();
	}

	protected static void Do(params string[] lines) {
		foreach (string line in lines)
			Program.Do(line);
	}

	protected static bool Shown(string name) {
		// GameObject.Find, as in Unity, finds only active objects, while Get searches the whole
		// scene list, inactive objects included.
		return GameObject.Find(name);
	}

	protected static T Get<T>(string name) where T : Component {
		return (T)GameObject.scene.First(g => g.name == name).GetComponent(typeof(T));
	}

	protected static string Ball() {
		return GameObject.scene.First(g => g.activeSelf && g.name.StartsWith("ball_")).name;
	}
}
