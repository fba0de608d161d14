// The stand-in player's level builder: each scene of the game's build order made from the game's own scripts,
// its objects created inactive, wired as the scene wires them, then shown. Sprites and clips are blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes {
	/// <summary>
	/// Objects that Obj queues for activation at the end of Build; the list is static, so Build
	/// clears it after every scene.
	/// </summary>
	static readonly List<GameObject> shown = new List<GameObject>();

	/// <summary>
	/// Creates an inactive object at (x, y, 0) and adds the components in order. With show set, the
	/// object joins the queue; otherwise it stays hidden until game code activates it.
	/// </summary>
	static GameObject Obj(string name, float x, float y, bool show, params Type[] parts) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = new Vector3(x, y, 0);
		foreach (Type t in parts)
			go.AddComponent(t);
		if (show)
			shown.Add(go);
		return go;
	}

	static T Get<T>(GameObject go) where T : Component {
		return (T)go.GetComponent(typeof(T));
	}

	/// <summary>
	/// Makes a tappable object. The Collider2D's default 1×1 box sits at (x, y), so a tap placed on
	/// the object hits it. btnType is written by reflection, which throws if T has no public field
	/// of that name.
	/// </summary>
	static GameObject Button<T>(string name, float x, float y, bool show, int btnType) where T : MonoBehaviour {
		GameObject go = Obj(name, x, y, show, typeof(Collider2D), typeof(T));
		typeof(T).GetField("btnType").SetValue(Get<T>(go), btnType);
		return go;
	}

	/// <summary>
	/// Scenes are 0 loading, 1 menu, 2 instructions, 3 to 6 the four levels, and anything above 6
	/// congratulations; only scene 3 opens straight into play.
	/// </summary>
	public static void Build(int level) {
		Console.WriteLine("level " + level);
		if (level == 0)
			Obj("Loading", 0, 0, true, typeof(Loading));
		else if (level == 1)
			Menu();
		else if (level == 2) {
			// The Objective starts hidden, and Next holds references to itself and to it; the
			// tests expect a tap on Next to hide Next and show Objective.
			GameObject objective = Button<touch>("Objective", 360, 640, false, 1);
			touch next = Get<touch>(Button<touch>("Next", 360, 200, true, 0));
			next.Instruction = next.gameObject;
			next.Objective = objective;
		}
		else if (level <= 6)
			Level(level == 3);
		else {
			Button<congratesScreen>("MainMenu", 360, 500, true, 0);
			Button<backtomain>("Back", 360, 300, true, 0);
		}
		// Activation comes only after every field above is set, so no script is switched on half
		// wired.
		foreach (GameObject go in shown)
			go.SetActive(true);
		shown.Clear();
	}

	static void Menu() {
		Get<MainMenuSound>(Obj("MenuMusic", 0, 0, true, typeof(MainMenuSound))).SoundClip = new AudioClip();
		Obj("StopGamePlay", 0, 0, true, typeof(StopGamePlay));
		Obj("Background", 0, 0, true, typeof(SpriteRenderer), typeof(bgMultiRes));
		Obj("Quit", 0, 0, true, typeof(Quit));
		Obj("GPScore", 0, 0, true, typeof(PostGPScore));
		MainMenuBtn play = Get<MainMenuBtn>(Button<MainMenuBtn>("Play", 360, 700, true, 0));
		play.lvlNumber = 2;
		// SoundOff sits on the Sound button but has no collider, so taps still reach Sound; it
		// starts hidden.
		GameObject soundOff = Obj("SoundOff", 200, 500, false, typeof(SpriteRenderer));
		Get<MainMenuBtn>(Button<MainMenuBtn>("Sound", 200, 500, true, 1)).changeSprite = soundOff;
		// Built with Obj rather than Button, so no btnType is set on it.
		Obj("Leaderboard", 520, 500, true, typeof(Collider2D), typeof(OpenLeaderboard));
		Button<GooglePlay>("SignIn", 200, 300, true, 0);
		Button<GooglePlay>("SignOut", 360, 300, true, 1);
		Button<GooglePlay>("ShowLeaderboard", 520, 300, true, 2);
	}

	// A level; levels 2–4 open on the level-complete panel, their play objects shown by Continue.
	static void Level(bool play) {
		Get<GamePlaySound>(Obj("GamePlayM", 0, 0, true, typeof(GamePlaySound))).SoundClip = new AudioClip();
		Type[] ballParts = { typeof(SpriteRenderer), typeof(Collider2D), typeof(AudioSource) };
		GameObject ball = Obj("Ball", 0, 20, true, ballParts);
		// The order plain, yellow, blue matters to ballpass, which receives this array. Only the
		// plain Ball is shown, and the spawner gets it alone.
		GameObject[] prefab = { ball, Obj("YellowBall", 0, 20, false, ballParts), Obj("BlueBall", 0, 20, false, ballParts) };
		// These parts of the play screen are shown at load only when play is true; otherwise
		// Continue's list shows them later.
		GameObject bg = Obj("Bg", 0, 0, play, typeof(SpriteRenderer));
		GameObject[] greyJars = new GameObject[5];
		for (int i = 0; i < 5; i++)
			greyJars[i] = Obj("GreyJar" + (i + 1), 0, 60, false, typeof(Animator));
		GameObject grey = Obj("Grey", 0, 60, false, typeof(Animator));
		string[] colors = { "GreyColorJar", "RedJar", "BlueJar", "GreenJar", "YellowJar" };
		GameObject[] colorJars = new GameObject[5];
		for (int i = 0; i < 5; i++)
			colorJars[i] = Obj(colors[i], 0, 60, false, typeof(Animator));
		// The order is five grey jars, then Grey, then the five colour jars; Pause and every
		// PauseBtn receive this order, and the tests list the jars the same way.
		List<GameObject> jars = new List<GameObject>(greyJars);
		jars.Add(grey);
		jars.AddRange(colorJars);

		GameObject total = Obj("Total", 360, 900, true, typeof(GUIText));
		GameObject gameScore = Obj("GameScore", 100, 1200, play, typeof(GUIText), typeof(Score));
		GameObject ballsLeft = Obj("BallsLeft", 620, 1200, play, typeof(GUIText), typeof(Score));
		Get<Score>(gameScore).type = 1;
		Get<Score>(ballsLeft).type = 2;
		// type tells the two Score displays apart. 40 is the base font size, which the tests
		// expect the game to rescale with getMWidth.
		Get<GUIText>(gameScore).fontSize = Get<GUIText>(ballsLeft).fontSize = 40;

		GameObject pauseMenu = Obj("PauseMenu", 360, 640, false, typeof(SpriteRenderer));
		GameObject pauseObj = Button<Pause>("Pause", 680, 1240, play, 0);
		Pause pause = Get<Pause>(pauseObj);
		pause.Jars = jars.ToArray();
		pause.txt = gameScore;
		pause.PauseMenu = pauseMenu;
		pause.PauseBtn = pauseObj;
		string[] menuButtons = { "Restart", "Resume", "Menu" };
		for (int i = 0; i < 3; i++) {
			// Restart, Resume and Menu get btnType 0, 1 and 2, stand at y 800, 640 and 480, and
			// are active from the start.
			PauseBtn b = Get<PauseBtn>(Button<PauseBtn>(menuButtons[i], 360, 800 - 160 * i, true, i));
			b.Jars = pause.Jars;
			b.PauseMenu = pauseMenu;
			b.c = pauseObj;
			b.txt = gameScore;
		}
		GameObject tryAgain = Button<TryAgain>("TryAgain", 360, 400, false, 0);
		GameObject post = Obj("PostScore", 0, 0, false, typeof(PostScore));
		Get<PostScore>(post).leaderboard = "TotalScore";

		GameObject gate = Obj("Gate", 0, 0, play, typeof(Collider2D), typeof(AudioSource), typeof(Gatetouch));
		GameObject spawner = Obj("Spawner", 0, 0, play, typeof(instantiate));
		Get<instantiate>(spawner).prefab = new GameObject[] { ball };
		GameObject jar = Obj("Jar", 0, 60, play, typeof(SpriteRenderer), typeof(AudioSource), typeof(JarInitiate), typeof(ballpass));
		GameObject colorJar = Obj("ColorJar", 0, 60, play, typeof(SpriteRenderer), typeof(ColorJarInitiate));
		// Gatetouch and JarInitiate both receive these play objects, and the tests expect them
		// hidden when the game ends.
		GameObject[] objects = { spawner, jar, colorJar, gameScore, ballsLeft };

		Gatetouch g = Get<Gatetouch>(gate);
		g.GateClosed = Obj("GateClosed", 0, 0, true, typeof(SpriteRenderer));
		g.GateOpen = Obj("GateOpen", 0, 0, false, typeof(SpriteRenderer));
		g.Bg = bg;
		g.Balls = ball;
		g.TryAgain = tryAgain;
		g.Objects = objects;
		g.Score = Get<GUIText>(total);
		g.PauseBtn = pauseObj;
		g.PauseBtn2 = pauseMenu;
		g.PostScoreObj = post;

		// The sprite and changeSprite are separate placeholders, so tests can tell by reference
		// which one the jar shows.
		Get<SpriteRenderer>(jar).sprite = new Sprite();
		JarInitiate j = Get<JarInitiate>(jar);
		j.GreyJars = greyJars;
		j.Grey = grey;
		j.changeSprite = new Sprite();
		j.ColorJars = colorJars;
		j.TryAgain = tryAgain;
		j.Objects = objects;
		j.Score = g.Score;
		j.PauseBtn = pauseObj;
		j.PauseBtn2 = pauseMenu;
		j.PostScoreObj = post;
		// The field named bg receives the Gate object, not the Bg sprite.
		j.bg = gate;
		Get<ballpass>(jar).prefab = prefab;

		Get<SpriteRenderer>(colorJar).sprite = new Sprite();
		ColorJarInitiate c = Get<ColorJarInitiate>(colorJar);
		c.ColorJars = colorJars;
		c.changeSprite = j.changeSprite;

		// In scenes 4 to 6, Next starts shown and Continue hidden, and Next refers to itself and
		// to Continue. Continue's list holds the eight play objects left hidden above.
		if (!play) {
			GameObject cont = Button<btnNext>("Continue", 360, 1000, false, 1);
			btnNext next = Get<btnNext>(Button<btnNext>("Next", 360, 300, true, 0));
			next.Congrats = next.gameObject;
			next.Objective = Get<btnNext>(cont).Objective = cont;
			Get<btnNext>(cont).Objects = new GameObject[] { gate, spawner, jar, colorJar, gameScore, ballsLeft, pauseObj, bg };
		}
	}
}
