// Jobs 1 to 7: the splash screen and the main menu scene's panels.
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static void ToMenu()
	{
		Game.Start("menu");
		Host.Run(0.1f);
	}

	/// <summary>
	/// The wait after each press, 0.2 s unless given, lets the scene run before the next check.
	/// </summary>
	static void Press(string name, float wait = 0.2f)
	{
		Game.Press(name);
		Host.Run(wait);
	}

	[Fact]
	public void SplashEnablesItsAnimationThenLoadsTheMenu()
	{
		Game.Start();
		// These checks bracket the timings: the animation turns on between 0.9 s and 1.1 s, and
		// the menu loads between 3.9 s and 4.1 s.
		Host.Run(0.9f);
		Assert.False(Game.Get<Animator>("SplashCamera").enabled);
		Host.Run(0.2f);
		Assert.True(Game.Get<Animator>("SplashCamera").enabled);
		Host.Run(2.8f);
		Assert.Equal("splash", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void MainMenuOpensTrackSelectionOptionsAndExitDialog()
	{
		ToMenu();
		// The main menu draws exactly these three buttons, in this order.
		Assert.Equal(new[] { "play", "options", "exit" }, Game.Drawn("Button").Select(b => b.style));
		Press("play");
		Assert.True(Game.Shows("LevelSelect"));
		Assert.False(Game.Shows("MainCamera"));
		// Pressed first on the track panel, trackPrev goes back to the main panel.
		Press("trackPrev");
		Assert.True(Game.Shows("MainCamera"));
		Press("options");
		Assert.True(Game.Shows("OptionsMenu"));
		Assert.False(Game.Shows("MainCamera"));
		Press("optionsBack");
		Press("exit");
		Assert.True(Game.Shows("ExitDialog"));
		Assert.True(Game.Shows("MainCamera"));
	}

	[Fact]
	public void HelpShowsThreeTextsAndPicturesAndBackGoesPanelByPanel()
	{
		ToMenu();
		Press("options");
		Press("help");
		Assert.False(Game.Shows("OptionsMenu"));
		Assert.Equal(3, Game.Drawn("Label").Count(l => l.style == "instructions" && l.text.Length > 0));
		Assert.Equal(new[] { "help1", "help2", "help3" }, Game.Drawn("Texture").Select(t => t.text));
		Press("helpBack");
		Assert.True(Game.Shows("OptionsMenu"));
		Assert.False(Game.Shows("HelpMenu"));
		Press("optionsBack");
		Assert.True(Game.Shows("MainCamera"));
		Assert.False(Game.Shows("OptionsMenu"));
	}

	[Fact]
	public void AudioSwitchTogglesSavesAndShowsTheMusic()
	{
		ToMenu();
		// At the start the switch reads OFF and Music is absent. Each press flips the text, the
		// saved toggleAudio value (1 or 0) and whether Music shows.
		Assert.False(Game.Shows("Music"));
		Press("options");
		Press("audio");
		Assert.Equal("OFF", Game.Control("audioToggle").text);
		Press("audioToggle");
		Assert.Equal("ON", Game.Control("audioToggle").text);
		Assert.Equal(1, PlayerPrefs.GetInt("toggleAudio"));
		Assert.True(Game.Shows("Music"));
		Press("audioToggle");
		Assert.Equal("OFF", Game.Control("audioToggle").text);
		Assert.Equal(0, PlayerPrefs.GetInt("toggleAudio"));
		Assert.False(Game.Shows("Music"));
		// A third press leaves the audio ON, and the saved value carries into race1, which then
		// shows Music.
		Press("audioToggle");
		Host.Load("race1");
		Host.Run(0.1f);
		Assert.True(Game.Shows("Music"));
	}

	[Fact]
	public void ExitDialogNoHidesItAndYesQuits()
	{
		ToMenu();
		Press("exit");
		Press("exitNo");
		Assert.False(Game.Shows("ExitDialog"));
		Assert.False(Host.HasQuit);
		Press("exit");
		Press("exitYes");
		Assert.True(Host.HasQuit);
		Assert.Contains("quit", Game.Lines);
	}

	[Fact]
	public void TrackSelectionGlidesToEachTrackAndWraps()
	{
		ToMenu();
		Press("play");
		var select = Game.Get<menuSelectionLvl>("LevelSelect");
		// Each trackNext glides for 1.5 s to within 0.5 of TrackN. prevNum counts 1 to 4 while
		// levelNum is track % 4, so the fourth press wraps levelNum to 0.
		for (int track = 1; track <= 4; track++)
		{
			Press("trackNext", 1.5f);
			Assert.True(Game.Distance(select.transform.position, Game.Find("Track" + track).transform.position) < 0.5f);
			Assert.Equal(track, select.prevNum);
			Assert.Equal(track % 4, select.levelNum);
		}
		Press("trackGo");
		Assert.True(Game.Shows("CarSelect"));
		Assert.False(Game.Shows("LevelSelect"));
	}

	[Fact]
	public void CarSelectionShowsOneCarAndGoLoadsTheChosenTrack()
	{
		ToMenu();
		Press("play");
		// Two presses leave levelNum at 2, which is why race2 loads after carGo.
		Press("trackNext", 1);
		Press("trackNext", 1);
		Press("trackGo");
		Assert.Equal(new[] { "Car1(Clone)" }, Game.Copies("Car"));
		// The car list does not wrap: carPrev on Car1 stays there, and the third carNext stays on
		// Car3.
		Press("carPrev");
		Assert.Equal(new[] { "Car1(Clone)" }, Game.Copies("Car"));
		foreach (string car in new[] { "Car2(Clone)", "Car3(Clone)", "Car3(Clone)" })
		{
			Press("carNext");
			Assert.Equal(new[] { car }, Game.Copies("Car"));
		}
		Press("carBack");
		Assert.True(Game.Shows("LevelSelect"));
		Assert.False(Game.Shows("CarSelect"));
		Press("trackGo");
		// The wait is only 0.1 s, so the loading screen is checked before the level changes. The
		// saved car index 2 is Car3.
		Press("carGo", 0.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("selectedCarPlayer"));
		Assert.True(Game.Shows("LoadingScreen") && Game.Shows("LoadingAnim"));
		Host.Run(0.5f);
		Assert.Equal("race2", Application.loadedLevelName);
		// The chosen car ends up as child 3 of SessionManager in the loaded race.
		Assert.Equal("Car3(Clone)", Game.Find("SessionManager").transform.GetChild(3).name);
	}
}
