/*
 * Covers the scenes around the levels (loading, main menu, instructions and congratulations), plus
 * the play music across loads, the screen setup and the back key. Taps go through Program.Do,
 * which places a touch on the named object's position. Results are read from the loaded scene
 * number, AppController flags and the captured log.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void Loading_opens_the_menu_after_two_seconds() {
		Load(0);
		// 1.9 s is 114 frames and 0.2 s is 12 more, so the menu must load between those two times.
		Do("wait 1.9");
		Assert.Equal(0, Application.loadedLevel);
		Do("wait 0.2");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Play_loads_the_instructions() {
		Load(1);
		Do("tap Play");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Sound_button_toggles_the_menu_music() {
		Load(1);
		Do("tap Sound");
		// Each tap flips the music, SoundOff and isSound together.
		Assert.False(MainMenuSound.SoundSource.isPlaying);
		Assert.True(Shown("SoundOff"));
		Assert.False(AppController.isSound);
		Do("tap Sound");
		Assert.True(MainMenuSound.SoundSource.isPlaying);
		Assert.False(Shown("SoundOff"));
		Assert.True(AppController.isSound);
	}

	[Fact]
	public void Back_key_quits() {
		Load(1);
		Do("wait 0.1");
		Assert.False(Engine.quit);
		Do("back");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Next_shows_the_objective_and_the_objective_starts_level_one() {
		Load(2);
		Do("tap Next");
		Assert.False(Shown("Next"));
		Assert.True(Shown("Objective"));
		Do("tap Objective");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void Congratulations_main_menu_goes_back_to_level_one() {
		// From the congratulations screen, MainMenu returns to level 1 and sets
		// chartBoostMainMenu.
		Load(7);
		AppController.LvlReached = 4;
		Do("tap MainMenu");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(1, AppController.LvlReached);
		Assert.True(AppController.chartBoostMainMenu);
	}

	[Fact]
	public void Back_button_loads_the_menu() {
		Load(7);
		Do("tap Back");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Play_music_is_kept_across_levels_and_stopped_by_the_menu() {
		// The play music object carries over from scene 3 to scene 4 unchanged, and it is gone in
		// the menu with AudioBegin cleared. With sound off, the object found has no AudioSource.
		Load(3);
		AudioSource music = Get<AudioSource>("GamePlayM");
		Assert.True(music.isPlaying);
		Load(4);
		Assert.Same(music, Get<AudioSource>("GamePlayM"));
		Assert.True(music.isPlaying);
		Load(1);
		Assert.False(Shown("GamePlayM"));
		Assert.False(GamePlaySound.AudioBegin);
		AppController.isSound = false;
		Load(3);
		Assert.Null(Get<AudioSource>("GamePlayM"));
	}

	[Fact]
	public void Screen_fits_portrait_and_never_sleeps() {
		Load(1);
		Do("wait 0.1");
		Assert.Equal(9f / 16f, Camera.main.aspect);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void Leaderboard_button_signs_in_then_shows_the_kept_scores() {
		Load(1);
		// The first tap signs in, and with no scores kept the stub logs an empty board.
		Do("tap Leaderboard");
		Assert.True(Social.localUser.authenticated);
		Assert.Contains("Leaderboard: empty", log.ToString());
		Social.scores["TotalScore"] = 120;
		Do("tap Leaderboard");
		Assert.Contains("TotalScore 120", log.ToString());
	}

	[Fact]
	public void Google_play_buttons_log_their_action() {
		Load(1);
		Do("tap SignIn", "tap SignOut", "tap ShowLeaderboard");
		Assert.Contains("Getting\nLogging\nGetting\nSigning Out\nGetting\nShowing Leader Board", log.ToString().Replace("\r", ""));
	}

	[Fact]
	public void A_touch_that_misses_a_button_does_nothing() {
		Load(1);
		// Background and Total have no collider, so a tap on either finds nothing.
		Do("tap Background");
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(AppController.isSound);
		Assert.False(Social.localUser.authenticated);
		Assert.DoesNotContain("Getting", log.ToString());
		Load(3);
		Do("tap Total");
		Assert.True(Shown("Pause"));
		Assert.False(Shown("PauseMenu"));
		Assert.Equal(3, Application.loadedLevel);
	}
}
