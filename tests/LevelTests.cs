/*
 * Drives the level scenes with the player's text commands, or by setting AppController's static
 * fields directly. The tests check ball counts, jar scoring, the turns of grey and colour jars,
 * level progression, pause, game over and score posting. Most tests load scene 3, the only level
 * that opens in play, and a message sent with a ball's name passes that ball's collider as a
 * physics contact would.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest {
	static int Balls() {
		return GameObject.scene.Count(g => g.activeSelf && g.name.StartsWith("ball_"));
	}

	/// <summary>
	/// Same order as the scene's jar list; Skip(6) leaves the five colour jars.
	/// </summary>
	static string[] Jars = { "GreyJar1", "GreyJar2", "GreyJar3", "GreyJar4", "GreyJar5", "Grey", "GreyColorJar", "RedJar", "BlueJar", "GreenJar", "YellowJar" };

	[Fact]
	public void A_level_begins_with_99_balls_above_the_gate() {
		Load(3);
		Assert.Equal(99, Balls());
		Assert.All(GameObject.scene.Where(g => g.name.StartsWith("ball_")), b => Assert.True(b.transform.position.y > 0));
	}

	[Fact]
	public void Holding_the_screen_opens_the_gate() {
		Load(3);
		Do("hold Gate");
		Assert.True(Shown("GateOpen"));
		Assert.False(Shown("GateClosed"));
		Do("release");
		Assert.False(Shown("GateOpen"));
		Assert.True(Shown("GateClosed"));
	}

	[Fact]
	public void Balls_out_count_and_the_last_one_ends_the_game() {
		Load(3);
		// One ball out takes BallsLeft from 100 to 99. A ball renamed JarBall still adds to
		// BallsPassed, now 2, but not to the count left.
		Do("send Gate OnTriggerExit2D " + Ball());
		Assert.Equal(99, AppController.BallsLeft);
		GameObject.Find(Ball()).name = "JarBall";
		Do("send Gate OnTriggerExit2D JarBall");
		Assert.Equal(99, AppController.BallsLeft);
		Assert.Equal(2, AppController.BallsPassed);
		Assert.True(Shown("ball"));

		// With one ball left, the next exit ends the game. TotalScore becomes 40, the level 1
		// score alone, the play objects hide, and BallsLeft is back to 100.
		AppController.GameScore = 40;
		AppController.BallsLeft = 1;
		Do("send Gate OnTriggerExit2D " + Ball());
		Assert.Equal(40, AppController.TotalScore);
		Assert.Equal("40", Get<GUIText>("Total").text);
		Assert.True(Shown("PostScore"));
		Assert.True(Shown("TryAgain"));
		Assert.False(Shown("Pause") || Shown("PauseMenu") || Shown("Jar") || Shown("Spawner") || Shown("GameScore"));
		Assert.False(Get<Collider2D>("Gate").enabled);
		Assert.Equal(100, AppController.BallsLeft);
	}

	[Fact]
	public void A_ball_in_the_jar_scores_and_brings_a_ball_back() {
		Load(3);
		string ball = Ball();
		// At level 1 a ball in the jar scores 5. With BallsPassed at 100 the next ball scores 10
		// more, for 15, and brings out a yellow or blue ball.
		Do("send Jar OnTriggerEnter2D " + ball);
		Assert.Equal(5, AppController.GameScore);
		Assert.Equal("5", Get<GUIText>("GameScore").text);
		Assert.Equal(99, Balls());
		Assert.True(Shown("JarBall"));
		Assert.True(Get<AudioSource>("JarBall").isPlaying);

		AppController.BallsPassed = 100;
		Do("send Jar OnTriggerEnter2D " + Ball());
		Assert.Equal(15, AppController.GameScore);
		Assert.True(AppController.YellowEnable ? Shown("YellowBall") : AppController.BlueEnable && Shown("BlueBall"));
	}

	[Fact]
	public void Jar_score_by_level_and_phase() {
		// first holds the level 1 to 4 scores before 100 balls have passed or while Grey is set,
		// and colour holds the rest. For example, level 3 with 100 passed and Grey false gives 20.
		int[] first = { 5, 8, 12, 15 }, colour = { 10, 16, 20, 30 };
		Load(3);
		for (int level = 1; level <= 4; level++)
			foreach (bool grey in new[] { false, true }) {
				AppController.LvlReached = level;
				AppController.Grey = grey;
				foreach (int passed in new[] { 0, 100 }) {
					AppController.BallsPassed = passed;
					AppController.GameScore = 0;
					Get<ballpass>("Jar").OnTriggerEnter2D(GameObject.Find(Ball()).collider2D);
					Assert.Equal(passed == 0 || grey ? first[level - 1] : colour[level - 1], AppController.GameScore);
				}
			}
	}

	[Fact]
	public void Grey_jars_take_turns_crack_when_empty_and_end_the_game() {
		Load(3);
		// The grey jars take turns starting from GreyJar2. After DisableJar, NumOfJars is 2 and
		// the next turn shows GreyJar1.
		Do("send Jar Jarinitiate");
		Assert.True(Shown("GreyJar2"));
		Do("send Jar DisableJar");
		Assert.Equal(2, AppController.NumOfJars);
		Do("send Jar Jarinitiate");
		Assert.True(Shown("GreyJar1"));

		// Two CheckDestroy calls take JarsRemain to 4. The second swaps in the cracked sprite and
		// plays the jar sound, and DisableJar swaps the sprite back.
		Do("send Jar OnTriggerEnter2D " + Ball(), "send Jar CheckDestroy");
		Assert.Equal(5, AppController.JarsRemain);
		Do("send Jar CheckDestroy");
		Assert.Equal(4, AppController.JarsRemain);
		Assert.Same(Get<JarInitiate>("Jar").changeSprite, Get<SpriteRenderer>("Jar").sprite);
		Assert.True(Get<AudioSource>("Jar").isPlaying);
		Do("send Jar DisableJar");
		Assert.NotSame(Get<JarInitiate>("Jar").changeSprite, Get<SpriteRenderer>("Jar").sprite);

		AppController.BallsPassed = 100;
		Do("send Jar Jarinitiate");
		Assert.True(Shown("RedJar"));
		Do("send Jar DisableRed", "send Jar Jarinitiate");
		Assert.True(Shown("BlueJar"));
		Assert.False(Shown("RedJar"));

		AppController.BallsPassed = 0;
		// With JarsRemain at 1, the next CheckDestroy ends the game the same way the last ball
		// does.
		AppController.JarsRemain = 1;
		Do("send Jar DisableJar", "send Jar DisableJar");
		Assert.True(Shown("Grey"));
		Do("send Jar CheckDestroy");
		Assert.True(Shown("TryAgain"));
		Assert.True(Shown("PostScore"));
		Assert.False(Shown("BlueJar") || Shown("Pause") || Shown("Jar"));
		Assert.False(Get<Collider2D>("Gate").enabled);
	}

	[Fact]
	public void Colour_jars_start_and_stop_at_random() {
		Load(3);
		// Seed 1 makes the choice of colour jar repeat. ColorAnimStart shows exactly one of the
		// five at speed 1, GreyFirst hides and stops it, and CheckDestroy costs a jar.
		Do("send Jar ColorGrey", "send ColorJar GreyFirst");
		Assert.False(Shown("GreyColorJar"));
		Assert.Equal(0, Get<Animator>("GreyColorJar").speed);
		Do("send ColorJar ColorAnimStart");
		GameObject shown = GameObject.scene.Single(g => g.activeSelf && Jars.Skip(6).Contains(g.name));
		Assert.Same(ColorJarInitiate.anim, shown.GetComponent(typeof(Animator)));
		Assert.Equal(1, ColorJarInitiate.anim.speed);
		Do("send ColorJar GreyFirst");
		Assert.False(ColorJarInitiate.anim.gameObject.activeSelf);
		Assert.Equal(0, ColorJarInitiate.anim.speed);
		Do("send ColorJar CheckDestroy");
		Assert.Equal(4, AppController.JarsRemain);
		Assert.Same(Get<ColorJarInitiate>("ColorJar").changeSprite, Get<SpriteRenderer>("ColorJar").sprite);
	}

	[Fact]
	public void Scores_move_on_to_the_next_level() {
		// wait 0.1 runs 6 frames and wait 0.02 runs one. A score one short holds the level, while
		// the exact score loads scene level + 3 at once and clears the score. Level 4 is the
		// exception: it keeps 20000 and LvlReached 4.
		int[] needed = { 1000, 5000, 10000, 20000 };
		Load(3);
		for (int level = 1; level <= 4; level++) {
			AppController.LvlReached = level;
			AppController.GameScore = needed[level - 1] - 1;
			Do("wait 0.1");
			Assert.Equal(level, AppController.LvlReached);
			AppController.GameScore = needed[level - 1];
			Do("wait 0.02");
			Assert.Equal(level + 3, Application.loadedLevel);
			Assert.Equal(level == 4 ? 20000 : 0, AppController.GameScore);
			Assert.Equal(level == 4 ? 4 : level + 1, AppController.LvlReached);
			if (level < 4)
				Do("tap Next", "tap Continue");
		}
	}

	[Fact]
	public void Total_score_adds_the_levels_before() {
		// TotalScore is GameScore 50 plus a sum fixed per level: 0, 1000, 10600 and 20600. Reset
		// then clears the round's counts and flags but keeps LvlReached.
		AppController.GameScore = 50;
		int[] total = { 50, 1050, 10650, 20650 };
		for (int level = 1; level <= 4; level++) {
			AppController.LvlReached = level;
			AppController.CalculateScore();
			Assert.Equal(total[level - 1], AppController.TotalScore);
		}
		AppController.BallsLeft = 3;
		AppController.Red = true;
		AppController.JarsRemain = 0;
		AppController.Reset();
		Assert.Equal(0, AppController.GameScore);
		Assert.Equal(100, AppController.BallsLeft);
		Assert.Equal(5, AppController.JarsRemain);
		Assert.False(AppController.Red);
		Assert.Equal(4, AppController.LvlReached);
	}

	[Fact]
	public void Sizes_scale_to_the_screen() {
		// At half the 720×1280 size, getMWidth and getMHeight halve a length, and getRWidth and
		// getRHeight double it.
		Screen.width = 360;
		Screen.height = 640;
		Assert.Equal(180, AppController.getMWidth(360));
		Assert.Equal(320, AppController.getMHeight(640));
		Assert.Equal(720, AppController.getRWidth(360));
		Assert.Equal(1280, AppController.getRHeight(640));
		Load(3);
		Assert.Equal((int)AppController.getMWidth(40), Get<GUIText>("GameScore").fontSize);
	}

	[Fact]
	public void Pause_stops_the_jars_and_shows_the_menu() {
		Load(3);
		Do("tap Pause");
		Assert.All(Jars, j => Assert.Equal(0, Get<Animator>(j).speed));
		Assert.False(Shown("GameScore") || Shown("Pause"));
		Assert.True(Shown("PauseMenu"));
	}

	[Fact]
	public void Pause_menu_resumes_restarts_and_leaves() {
		Load(3);
		Do("tap Pause", "tap Resume");
		Assert.All(Jars, j => Assert.Equal(1, Get<Animator>(j).speed));
		Assert.True(Shown("GameScore") && Shown("Pause"));
		Assert.False(Shown("PauseMenu"));
		AppController.LvlReached = 3;
		AppController.GameScore = 70;
		Do("tap Restart");
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(0, AppController.GameScore);
		Do("tap Next", "tap Continue", "tap Menu");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, AppController.LvlReached);
		Load(3);
		Do("tap Restart");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Try_again_reloads_the_reached_level() {
		// TryAgain after game over reloads scene 6, the level 4 scene, and keeps LvlReached at 4.
		AppController.LvlReached = 4;
		Load(6);
		Do("tap Next", "tap Continue");
		AppController.BallsLeft = 1;
		Do("send Gate OnTriggerExit2D " + Ball(), "tap TryAgain");
		Assert.Equal(6, Application.loadedLevel);
		Assert.Equal(4, AppController.LvlReached);
	}

	[Fact]
	public void Level_complete_panel_leads_to_the_objective_then_the_play() {
		// Scene 4 opens on the panel with no balls. Continue shows the play objects, and one frame
		// later 99 balls are out.
		Load(4);
		Assert.True(Shown("Next"));
		Assert.False(Shown("Gate") || Shown("Pause"));
		Assert.Equal(0, Balls());
		Do("tap Next");
		Assert.False(Shown("Next"));
		Assert.True(Shown("Continue"));
		Do("tap Continue");
		Assert.False(Shown("Continue"));
		Assert.True(Shown("Gate") && Shown("Spawner") && Shown("Jar") && Shown("ColorJar") && Shown("GameScore") && Shown("BallsLeft") && Shown("Pause") && Shown("Bg"));
		Do("wait 0.02");
		Assert.Equal(99, Balls());
	}

	[Fact]
	public void Game_over_posts_the_score_when_signed_in() {
		Load(3);
		AppController.GameScore = 30;
		AppController.JarsRemain = 0;
		Do("wait 0.02");
		Assert.Contains("30", log.ToString());
		Assert.Empty(Social.scores);
		Social.localUser.Authenticate(ok => { });
		Load(3);
		AppController.GameScore = 25;
		AppController.JarsRemain = 0;
		Do("wait 0.02");
		Assert.Equal(25, Social.scores["TotalScore"]);
		Assert.Contains("Score Posted True", log.ToString());
	}
}
