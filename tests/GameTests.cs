/*
 * These xUnit tests drive game scenes through text commands and then check the scene objects,
 * PlayerPrefs, time scale, gravity and the lines the engine printed. Most of the state involved is
 * static and outlives a single test, so the constructor resets it before every test. The helpers
 * look objects up by name in Engine.objects and read their GUIText text or GUITexture texture
 * name.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Each test loads its scene as the example does and drives it with the example's commands.</summary>
public class GameTests
{
	/// <summary>
	/// Captured once, on first use of the class, so each test can restore the platform that was
	/// seen at that point even if an earlier test changed it.
	/// </summary>
	static readonly RuntimePlatform hostPlatform = Application.platform;

	/// <summary>
	/// Receives every line the engine writes; tests count "loaded" lines and look for ad or
	/// exception lines in it.
	/// </summary>
	readonly List<string> printed = new List<string>();

	/// <summary>
	/// xUnit creates a new instance for each test, so this reset runs before every test and keeps
	/// the static values of one test from leaking into the next.
	/// </summary>
	public GameTests()
	{
		Scenes.Register();
		// Output is routed into this instance's list, so a test sees only the lines it produced
		// itself.
		Engine.output = printed.Add;
		Engine.quit = false;
		PlayerPrefs.values.Clear();
		Time.timeScale = 1;
		Application.platform = hostPlatform;
		Ads.counter = 0;
		arrow.portion_no = 0;
		openlevel.is_level_lock = false;
		bat.targetangle = 0;
	}

	/// <summary>
	/// The commands run in the given order, and each one finishes before the next starts.
	/// </summary>
	static void Run(params string[] lines)
	{
		foreach (string line in lines)
		{
			Commands.Run(line);
		}
	}

	static GameObject Get(string name)
	{
		// Find returns null when no object has the name; the Assert.Null checks depend on that.
		return Engine.objects.Find(o => o.name == name);
	}

	static string Text(string name)
	{
		return Get(name).GetComponent<GUIText>().text;
	}

	static string Picture(string name)
	{
		return Get(name).GetComponent<GUITexture>().texture.name;
	}

	[Fact]
	public void LevelPickerStepsLevelsAndPlaysAnOpenOne()
	{
		// With unlocklevel 2, one next step moves currentlevel from 0 to 1, which is open. Its
		// score reads "2/4", from bestscore1 of 2 and a target of 4.
		Run("pref unlocklevel 2", "pref bestscore1 2", "load Mainmenu", "wait 0.2", "click level_next");
		Assert.Equal(1, PlayerPrefs.GetInt("currentlevel"));
		Assert.Equal("level2", Picture("level_preview"));
		Assert.Equal("2/4", Text("level_score"));
		Assert.True(Get("play_text").active);
		Run("click level_back");
		Assert.Equal("0/3", Text("level_score"));
		Run("click play");
		Assert.Contains("ad: interstitial shown", printed);
		Assert.Equal("playgame", Engine.scene);
		Run("load Mainmenu", "key escape");
		// Two of the three loads are explicit; the third comes from escape in the main menu.
		Assert.Equal(3, printed.FindAll(line => line == "loaded Mainmenu").Count);
	}

	[Fact]
	public void LevelPickerLocksALevelAtTheUnlockedCount()
	{
		// With fresh prefs, level 1 counts as locked, and play stays in the menu.
		Run("load Mainmenu", "wait 0.2", "click level_next");
		Assert.True(Get("level_lock").active);
		Assert.False(Get("play_text").active);
		Run("click play");
		Assert.Equal("Mainmenu", Engine.scene);
	}

	[Fact]
	public void BallPickerStepsSkinsAndHidesTheArrowAtEitherEnd()
	{
		Run("load Mainmenu");
		Assert.False(Get("ball_back").active);
		Run("click ball_next", "click ball_next");
		Assert.Equal(2, PlayerPrefs.GetInt("currentfootball"));
		Assert.Equal("football3", Scenes.football_material.mainTexture.name);
		Assert.False(Get("ball_next").active);
		Run("click ball_back");
		Assert.Equal("football2", Scenes.football_material.mainTexture.name);
		Assert.True(Get("ball_next").active && Get("ball_back").active);
	}

	[Fact]
	public void BannerShowsOnTheFirstSceneStartAndEveryThirdAfter()
	{
		// Ads.counter is reset to 0 in the constructor, so the first load shows the banner, the
		// next two hide it and the fourth shows it again.
		List<bool> shown = new List<bool>();
		foreach (string scene in new[] { "Mainmenu", "playgame", "final 26", "Mainmenu" })
		{
			Run("load " + scene);
			shown.Add(Get("banner").active);
		}
		Assert.Equal(new[] { true, false, false, true }, shown);
	}

	[Fact]
	public void StartButtonSwitchesGravityOnOnLevelZeroOnly()
	{
		// Level 1 applies gravity of -25 at once; level 0 holds gravity at 0 until start is
		// clicked.
		Run("pref currentlevel 1", "load playgame");
		Assert.Equal(-25, Physics.gravity.y);
		Assert.False(Get("start").active);
		Run("pref currentlevel 0", "load playgame");
		Assert.Equal(0, Physics.gravity.y);
		Assert.True(Get("start").active);
		Run("click start");
		Assert.Equal(-25, Physics.gravity.y);
		Assert.False(Get("start").active);
	}

	[Fact]
	public void BatHitsScoreAndReachingTheTargetWinsAndUnlocks()
	{
		// One hit scores 1 and sets the bat angle to 60, which returns to 0 within 0.2 s. Level
		// 0's target is 3, so two more hits win, pause time and unlock a second level.
		Run("load playgame", "tap 5 5", "collide football bat");
		Assert.Equal("1", Text("score"));
		Assert.Equal(60, bat.targetangle);
		Run("wait 0.2");
		Assert.Equal(0, bat.targetangle);
		Assert.Equal(1, PlayerPrefs.GetInt("bestscore0"));
		Run("collide football bat", "collide football bat");
		Assert.True(Get("congratulation_window").active);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(2, PlayerPrefs.GetInt("unlocklevel"));
	}

	[Fact]
	public void WinningNeverLowersTheUnlockedCount()
	{
		// A win with 4 levels already unlocked must keep the count at 4.
		Run("pref unlocklevel 4", "load playgame", "collide football bat", "collide football bat", "collide football bat");
		Assert.True(TouchBall.is_gameover);
		Assert.Equal(4, PlayerPrefs.GetInt("unlocklevel"));
	}

	[Fact]
	public void BottomFailsTheLevel()
	{
		// Hitting the bottom resets the score from 1 to 0 and pauses the game.
		Run("load playgame", "collide football bat", "collide football bottom");
		Assert.Equal("0", Text("score"));
		Assert.True(Get("failed_window").active);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void BonusShowsItsPopUpAndAddsPointsByName()
	{
		Run("pref currentlevel 1", "load playgame");
		Assert.True(Get("helmetGreen").active);
		Run("trigger helmetGreen football");
		// The pop-up exists at once, its 3 points have arrived by 0.9 s, and it is gone by 1.1 s.
		Assert.NotNull(Get("bonus+3(Clone)"));
		Run("wait 0.9");
		Assert.Equal(3, TouchBall.score);
		Run("wait 0.2");
		Assert.Null(Get("bonus+3(Clone)"));
	}

	[Fact]
	public void NoBonusOnLevelFour()
	{
		// The level is changed after the load; the test passes only if no exception line was
		// printed and no points were added.
		Run("load playgame", "pref currentlevel 4", "trigger Ring football", "wait 1");
		Assert.DoesNotContain(printed, line => line.StartsWith("exception"));
		Assert.Null(Get("bonus+2(Clone)"));
		Assert.Equal(0, TouchBall.score);
	}

	[Fact]
	public void PauseMenuPausesResumesAndLeaves()
	{
		Run("load playgame", "click pause");
		Assert.True(Get("pause_window").active);
		Assert.False(Get("play_window").active);
		Assert.Equal(0, Time.timeScale);
		Run("click resume");
		Assert.False(Get("pause_window").active);
		Assert.Equal(1, Time.timeScale);
		Run("click pause", "click menu");
		Assert.Equal("Mainmenu", Engine.scene);
		Assert.Equal(1, Time.timeScale);
		// Counts 3: the load at the start, this load and the replay.
		Run("load playgame", "click replay");
		Assert.Equal(3, printed.FindAll(line => line == "loaded playgame").Count);
		// Next moves from level 0 to level 1, whose target is 4.
		Run("click next");
		Assert.Equal(1, PlayerPrefs.GetInt("currentlevel"));
		Assert.Equal("Target : 4", Text("target"));
		Run("key escape");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void NoPauseAfterTheGameIsOver()
	{
		Run("load playgame", "collide football bat", "collide football bat", "collide football bat", "click pause");
		Assert.False(Get("pause_window").active);
	}

	[Fact]
	public void TapOnTheWallMovesAndTiltsTheBatTowardTheBall()
	{
		Run("load playgame", "tap 0 2", "wait 0.5");
		Assert.Equal(new Vector3(0, -4, 0), Get("bat").transform.position);
		// After a second the bat is within 0.1 of the tap point, tilted near 60 degrees on x and
		// turned on z.
		Run("tap 3 1", "wait 1");
		Vector3 position = Get("bat").transform.position;
		Assert.InRange(position.x, 2.9F, 3);
		Assert.InRange(position.y, 0.9F, 1);
		Assert.InRange(Get("bat").transform.rotation.eulerAngles.x, 59, 60);
		Assert.InRange(Get("bat").transform.rotation.eulerAngles.z, 310, 359);
	}

	[Fact]
	public void PracticeScoresAndUnlocksWithoutFailing()
	{
		// In the practice scene, the bottom resets the score without pausing, and three hits from
		// zero still win.
		Run("load final 26", "collide football bat");
		Assert.Equal("1", Text("score"));
		Run("collide football bottom");
		Assert.Equal("0", Text("score"));
		Assert.Equal(1, Time.timeScale);
		Run("collide football bat", "collide football bat", "collide football bat");
		Assert.True(Get("congratulation_window").active);
		Assert.Equal(2, PlayerPrefs.GetInt("unlocklevel"));
	}

	[Fact]
	public void LevelPagerNumbersLocksAndStarsSlots()
	{
		// With 18 levels unlocked, page two starts at 17, so slot 2 shows 18 and slot 3 (level 19)
		// is locked with its number hidden.
		Run("pref Total_unlock_levels 18", "pref LevelStars2 2", "load levels");
		Assert.Equal("1", Text("number1"));
		Assert.Equal("stars2", Picture("star2"));
		Assert.False(Get("lock16").active);
		Run("click next");
		Assert.Equal("18", Text("number2"));
		Assert.False(Get("lock2").active);
		Assert.True(Get("lock3").active && !Get("number3").active);
		Run("click back", "click level3");
		Assert.Equal("final 26", Engine.scene);
	}

	[Fact]
	public void LockedLevelButtonDoesNothing()
	{
		// Fresh prefs leave only level 1 open.
		Run("load levels");
		Assert.False(Get("lock1").active);
		Assert.True(Get("lock2").active);
		Run("click level2");
		Assert.Equal("levels", Engine.scene);
		Assert.False(Get("loading_window").active);
	}

	[Fact]
	public void LogoTurnsAndMenuBallBouncesOffTheBottom()
	{
		// One second turns the logo about 30 degrees, and the bounce gives the ball an upward
		// speed of 8, compared to 3 decimal places.
		Run("load Mainmenu", "wait 1");
		Assert.InRange(Get("logo").transform.rotation.eulerAngles.y, 29.9F, 30.1F);
		Run("collide menuball bottom");
		Assert.Equal(8, Get("menuball").GetComponent<Rigidbody>().velocity.y, 3);
	}
}
