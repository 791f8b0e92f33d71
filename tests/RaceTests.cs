// Jobs 8 to 13: the race, its pause, win and lose menus, its camera and its scenery.
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests
{
	static mainGameLoop Loop => Game.Get<mainGameLoop>("SessionManager");

	/// <summary>A race of race1 that shifts once, on time, or never; retried first from the pause menu when asked.</summary>
	static void Race(bool shift, bool retried = false)
	{
		Game.Start("race1");
		if (retried)
		{
			// One 0.02 s step lets the race run before pause, retry and yes reload it.
			Host.Run(0.02f);
			foreach (string button in new[] { "pause", "retry", "yes" }) Press(button);
		}
		// 6.1 s falls in the Perfect band of the shift test below, and the further 14 s brings the
		// race to its end menu.
		Host.Run(6.1f);
		if (shift) Game.Press("shift");
		Host.Run(14f);
	}

	static void Press(string name)
	{
		Game.Press(name);
		Host.Run(0.2f);
	}

	[Fact]
	public void RaceSpawnsLaunchesShiftsAndEndsOnTheWinMenu()
	{
		Game.Start();
		// Saved car index 1 gives the second car, Car2(Clone).
		PlayerPrefs.SetInt("selectedCarPlayer", 1);
		Host.Load("race1");
		Host.Run(3.9f);
		Assert.Equal("Car2(Clone)", Loop.playerCarTemp.name);
		Assert.Same(Game.Find("SessionManager").transform, Loop.playerCarTemp.transform.parent);
		Assert.NotEqual("Car1(Clone)", mainGameLoop.aiBotTemp.name);
		// At 3.9 s the pause button still shows the countdown 3 and the car stands still. By 4.1 s
		// the launch speed is 0.3.
		Assert.Equal("3", Game.Control("pause").text);
		Assert.Equal(0f, Loop.speed);
		Host.Run(0.2f);
		Assert.Equal(0.3f, Loop.speed, 3);
		int speedo = Loop.speedoMeter;
		Host.Run(2f);
		Assert.True(Loop.speedoMeter > speedo);
		// The shift button's colour marks the bands: green at 6.1 s, yellow at 6.5 s and red at
		// 7.1 s.
		Assert.Equal(Color.green, Game.Control("shift").color);
		Host.Run(0.4f);
		Assert.Equal(Color.yellow, Game.Control("shift").color);
		Host.Run(0.6f);
		Assert.Equal(Color.red, Game.Control("shift").color);

		// Race starts afresh through Game.Start, so this part does not depend on the run above.
		Race(true);
		Assert.Contains("log: Perfect", Game.Lines);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Game.Shows("WinMenu"));
		Assert.False(Game.Shows("LoseMenu"));
		Assert.True(Loop.playerCarTemp.transform.position.x >= mainGameLoop.aiBotTemp.transform.position.x);
	}

	[Fact]
	public void ShiftAddsByBandNothingPastSevenAndAHalfAtMostFourGears()
	{
		// Each row is the press time, the speed gained and the word logged, read 0.02 s after the
		// press. For example, a press at 6.7 s gives 0.3 + 0.8 = 1.1, while at 7.52 s nothing is
		// added and Through is logged.
		foreach (var (at, gain, word) in new[] { (6.1f, 0.9f, "Perfect"), (6.7f, 0.8f, "Late"), (7.2f, 0.7f, "Too Late"), (7.52f, 0f, "Through") })
		{
			Game.Start("race1");
			Host.Run(at);
			Game.Press("shift");
			Host.Run(0.02f);
			Assert.Equal(0.3f + gain, Loop.speed, 3);
			Assert.Contains("log: " + word, Game.Lines);
		}

		Game.Start("race1");
		Host.Run(7.7f);
		// The opponent gains (shiftIncrement - botSpeedDecrementor) a second while the button shows,
		// 6 s to 7.6 s, once a frame.
		Assert.Equal(0.1f + 0.4f * 1.6f, Loop.botSpeed, 2);

		Game.Start("race1");
		Host.Run(6.02f);
		// Four presses in one frame give gear 4 and a speed of 0.3 + 4 × 0.9 = 3.9. A later press
		// finds no shift button, and the gear stays at 4.
		for (int i = 0; i < 4; i++) Game.Press("shift");
		Host.Run(0.02f);
		Assert.Equal("4", Game.Control("shift").text);
		Assert.Equal(0.3f + 4 * 0.9f, Loop.speed, 3);
		Host.Run(7.6f);
		Assert.False(Host.Press("shift"));
		Assert.Equal("4", Game.Control("shift").text);
	}

	[Fact]
	public void PauseFreezesResumesAndItsDialogRetriesOrLeaves()
	{
		Game.Start("race1");
		Host.Run(1);
		Press("pause");
		// The timer stands still while paused and moves again after resume.
		float timer = Loop.timer;
		Host.Run(1);
		Assert.Equal(timer, Loop.timer);
		Assert.True(Game.Shows("PauseMenu"));
		Press("resume");
		Assert.False(Game.Shows("PauseMenu"));
		Assert.True(Loop.timer > timer);

		Press("pause");
		Press("retry");
		Assert.True(Game.Shows("ConfirmDialog"));
		Press("no");
		Assert.False(Game.Shows("ConfirmDialog"));
		Assert.False(Loop.paused);
		Assert.Equal(1f, Time.timeScale);

		Press("pause");
		Press("quitToMenu");
		// Pressing pause while the quit dialog is open closes both the dialog and the pause menu,
		// and unpauses the race.
		Press("pause");
		Assert.False(Game.Shows("ConfirmDialog") || Game.Shows("PauseMenu"));
		Assert.False(Loop.paused);

		Press("pause");
		Press("retry");
		Press("yes");
		Assert.Equal("race1", Application.loadedLevelName);
		// A timer under 0.5 s shows the level restarted, since only 0.2 s ran after yes.
		Assert.True(Loop.timer < 0.5f);

		Press("pause");
		Press("quitToMenu");
		Press("yes");
		Assert.Equal("menu", Application.loadedLevelName);
		// The menu starts time again, so its panels' delays run out.
		Press("play");
		Assert.True(Game.Shows("LevelSelect"));
	}

	[Fact]
	public void WinMenuPlaysAgainGoesNextOrAsksBeforeTheMainMenu()
	{
		Race(true);
		Press("playAgain");
		Assert.Equal("race1", Application.loadedLevelName);
		Assert.False(Game.Shows("WinMenu"));
		Assert.True(Loop.timer < 0.5f);

		Race(true);
		Press("next");
		Assert.Equal("race2", Application.loadedLevelName);

		// After a Retry, the dialogue's Yes still goes to the main menu.
		Race(true, true);
		Press("mainMenu");
		Assert.True(Game.Shows("ConfirmDialog"));
		Press("yes");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void LoseMenuPlaysAgainOrGoesToTheMainMenuThroughTheDialog()
	{
		Race(false);
		Assert.True(Game.Shows("LoseMenu"));
		Assert.False(Game.Shows("WinMenu"));
		Press("playAgain");
		Assert.Equal("race1", Application.loadedLevelName);
		Assert.True(Loop.timer < 0.5f);

		Race(false, true);
		Press("mainMenu");
		Assert.True(Game.Shows("ConfirmDialog"));
		Press("yes");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void RaceCameraHeadsForCheckpointZeroThenOneAlwaysLookingAtLookAt()
	{
		Game.Start("race1");
		Transform cam = Game.Find("RaceCamera").transform, lookAt = Game.Find("LookAt").transform;
		Transform checkpoint0 = Game.Find("Checkpoint0").transform, checkpoint1 = Game.Find("Checkpoint1").transform;
		float start = Game.Distance(cam.position, checkpoint0.position);
		Host.Run(3);
		Assert.True(Game.Distance(cam.position, checkpoint0.position) < start / 4);
		// A dot product above 0.999 keeps the camera's forward within about 2.6 degrees of LookAt.
		Assert.True(Game.Facing(cam, lookAt.position) > 0.999f);

		Host.Run(14);
		// After 17 s the bot is more than 5 units past LookAt on x. In the next second the camera
		// moves at least 1 unit nearer Checkpoint1.
		Assert.True(mainGameLoop.aiBotTemp.transform.position.x - 5 > lookAt.position.x);
		float toOne = Game.Distance(cam.position, checkpoint1.position);
		Host.Run(1);
		Assert.True(Game.Distance(cam.position, checkpoint1.position) < toOne - 1);
		Assert.True(Game.Facing(cam, lookAt.position) > 0.999f);
	}

	[Fact]
	public void SceneryScrollsRecyclesTheLeftmostPieceAndDrawsTheVignette()
	{
		Game.Start("race1");
		Host.Run(1);
		// After 1 s the background has moved to x = −2 and the road's texture offset to 1 in y,
		// both to one decimal place.
		Assert.Equal(-2f, Game.Find("Background").transform.position.x, 1);
		Assert.Equal(1f, Game.Get<Renderer>("Road").material.GetTextureOffset("_MainTex").y, 1);
		GUIControl vignette = Game.Drawn("Texture").Single(t => t.text == "vignette");
		// The vignette covers 1600 by 800, twice the Screen size of 800 by 400.
		Assert.Equal(new Rect(0, 0, 1600, 800), vignette.rect);

		float[] Xs() => new[] { "Hills1", "Hills2", "Hills3" }.Select(n => Game.Find(n).transform.position.x).ToArray();
		// The hill pieces sit 10 apart, at −12, −2 and 8.
		Assert.Equal(new[] { -12f, -2f, 8f }, Xs().Select(x => (float)System.Math.Round(x)));
		Host.Run(4);
		float[] xs = Xs();
		// After 4 more seconds Hills1 sits 10 beyond Hills3, so the leftmost piece has been moved
		// to the right end.
		Assert.Equal(xs[2] + 10, xs[0], 1);
	}
}
