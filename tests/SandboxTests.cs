// Jobs 16 to 23: the prototype scripts of the sandbox scene, and the cars' wheels in a race.
using System.Linq;
using UnityEngine;
using Xunit;

public class SandboxTests
{
	/// <summary>
	/// Collects every button drawn this frame whose text is "Shift UP". The array is empty when
	/// none is drawn, so Assert.Empty and Assert.Single can test whether the button is there.
	/// </summary>
	static GUIControl[] ShiftUp => Game.Drawn("Button").Where(b => b.text == "Shift UP").ToArray();
	/// <summary>
	/// Returns the text of the first drawn label that starts with the given prefix, or null when no
	/// label matches.
	/// </summary>
	static string Label(string start) => Game.Drawn("Label").Select(l => l.text).FirstOrDefault(t => t.StartsWith(start));

	[Fact]
	public void PrototypeShiftScoresFiftyAndSpeedsUpTheScroll()
	{
		Game.Start("sandbox");
		Host.Run(1);
		// At 1 s no shift button is drawn yet. It is drawn by the 3 s mark after the next wait.
		Assert.Empty(ShiftUp);
		Host.Run(2);
		Assert.Equal(0.5f, sessionManager.scrollSpeed);
		Game.Press("Shift UP");
		Host.Run(0.02f);
		Assert.Equal("Total Score 50", Label("Total Score"));
		Assert.Equal("Shift 1", Game.Drawn("Label").Single(l => l.style == "proto" && l.text.StartsWith("Shift")).text);
		// The single press takes the scroll speed from 0.5 to 1. The car speed on the next line is
		// compared to 4 decimal places.
		Assert.Equal(1f, sessionManager.scrollSpeed);
		Assert.Equal(0.011f, Game.Get<guiIngame>("ProtoCar").speed, 4);
	}

	[Fact]
	public void PrototypeShiftBandsEachDrawTheirOwnButtonAndTheCarStopsPastEight()
	{
		Game.Start("sandbox");
		// Each tuple gives the wait before a press, the expected button color and the expected
		// running total. The waits build on one another, so the presses happen at about 3, 7.9 and
		// 14.8 s. The totals 50, 80, 80 mean the yellow press adds 30 and the red press adds
		// nothing.
		foreach (var (wait, color, total) in new[] { (3f, Color.green, 50), (4.9f, Color.yellow, 80), (6.9f, Color.red, 80) })
		{
			Host.Run(wait);
			Assert.Equal(color, Assert.Single(ShiftUp).color);
			Game.Press("Shift UP");
			Host.Run(0.02f);
			Assert.Equal("Total Score " + total, Label("Total Score"));
		}
		Assert.Equal(2f, sessionManager.scrollSpeed);

		// The scene is restarted so that the stop past eight seconds is tested without any earlier
		// press.
		Game.Start("sandbox");
		Host.Run(8.1f);
		Assert.Equal(0f, Game.Get<guiIngame>("ProtoCar").speed);
		// One easing step from 0.5 toward 0.1 at t = 0.02 gives 0.5 + (0.1 − 0.5) × 0.02 = 0.492.
		Assert.Equal(Mathf.Lerp(0.5f, 0.1f, 0.02f), sessionManager.scrollSpeed);
	}

	[Fact]
	public void OpponentDrivesAndSpeedsUpOnceAtEachStep()
	{
		Game.Start("sandbox");
		var bot = Game.Get<AIbot>("Opponent");
		Host.Run(5.9f);
		// The opponent is still in shift 0 at 5.9 s but has already moved past z = 3. It reaches
		// shift 1 by 6.1 s.
		Assert.Equal(0, bot.shift);
		Assert.True(bot.transform.position.z > 3);
		Host.Run(0.2f);
		Assert.Equal(1, bot.shift);
		Assert.Equal(0.0104f, bot.speed, 5);
		Host.Run(10);
		// Ten more seconds bring it to shift 4 at about 16.1 s. Its speed is compared to 5 decimal
		// places.
		Assert.Equal(4, bot.shift);
		Assert.Equal(0.0109f, bot.speed, 5);
		Assert.Equal("Shift 4", Label("Shift 4"));
		Assert.StartsWith("Timer 16", Label("Timer 16"));
	}

	[Fact]
	public void ShiftLightTurnsGreenYellowRedAndCountdownFreezesTheGame()
	{
		Game.Start("sandbox");
		// Each passed threshold draws over the same rect, so the last label drawn shows.
		GUIControl Light() => Game.Drawn("Label").LastOrDefault(l => l.text == "Shift UP");
		Host.Run(1.9f);
		Assert.Null(Light());
		// A press before the light turns on does not produce the "Too late" label.
		Game.Press("Shift");
		Assert.Null(Label("Too late"));
		Host.Run(0.2f);
		Assert.Equal(Color.green, Light().color);
		// At 4.8 s the light is still green and "Too late" is shown. It turns yellow by 5.1 s and
		// red by 8.1 s.
		Host.Run(2.7f);
		Assert.Equal(Color.green, Light().color);
		Assert.Equal("Too late", Label("Too late"));
		Host.Run(0.3f);
		Assert.Equal(Color.yellow, Light().color);
		Host.Run(3);
		Assert.Equal(Color.red, Light().color);

		// At 8.1 s the timer reads 11, so it reaches zero around 19 s. At that point
		// Time.timeScale drops to 0 and the timer label stops changing.
		Assert.Equal("Timer 11", Label("Timer 1"));
		Host.Run(11);
		Assert.Equal(0f, Time.timeScale);
		string frozen = Label("Timer ");
		Host.Run(1);
		Assert.Equal(frozen, Label("Timer "));
	}

	[Fact]
	public void PickerShowsOneItemAndStopsAtTheEnds()
	{
		Game.Start("sandbox");
		Host.Run(0.1f);
		Assert.Equal(new[] { "Car3(Clone)" }, Game.Copies("Car"));
		// The picker starts on Car3. "Next" at that end keeps Car3, and a "Prev" at Car1 keeps
		// Car1. Only one clone exists at any time.
		foreach (var (button, car) in new[] { ("Next", "Car3"), ("Prev", "Car2"), ("Prev", "Car1"), ("Prev", "Car1"), ("Next", "Car2") })
		{
			Game.Press(button);
			Host.Run(0.02f);
			Assert.Equal(new[] { car + "(Clone)" }, Game.Copies("Car"));
		}
	}

	[Fact]
	public void SandboxCamerasHeadForTheirTargetsShakeAndRecordTheTap()
	{
		Game.Start("sandbox");
		Transform cam = Game.Find("SplineCam").transform, goal = Game.Find("CamGoal").transform;
		float start = Game.Distance(cam.position, goal.position);
		Host.Run(3);
		// The camera closes about one unit a second, checked to one decimal. Facing above 0.999
		// means it points almost straight at its target.
		Assert.Equal(start - 3, Game.Distance(cam.position, goal.position), 1);
		Assert.True(Game.Facing(cam, Game.Find("CamTarget").transform.position) > 0.999f);
		Assert.False(camSplines.camShake);
		// Camera shake switches on between 3 s and 3.6 s.
		Host.Run(0.6f);
		Assert.True(camSplines.camShake);

		Vector3 shaker = Game.Find("Shaker").transform.position;
		Host.Run(0.02f);
		Assert.NotEqual(shaker, Game.Find("Shaker").transform.position);

		Host.Tap("Orbit");
		Vector3 clicked = Game.Get<cameraOrbit>("Orbit").clickPos;
		// The recorded click must lie inside an 1600 × 800 screen with a positive depth.
		Assert.True(clicked.z > 0 && clicked.x > 0 && clicked.x < 1600 && clicked.y > 0 && clicked.y < 800);
		Assert.True(Game.Facing(Game.Find("Watcher").transform, Game.Find("WatchTarget").transform.position) > 0.999f);
	}

	[Fact]
	public void TilesSpawnRearmAndGoAndDebrisGoes()
	{
		Game.Start("sandbox");
		Host.Run(0.02f);
		Assert.Equal(new[] { "TileBlock(Clone)" }, Game.Copies("Tile"));
		Assert.Equal(10f, Game.Find("TileBlock(Clone)").transform.position.x);
		// By 2.12 s a second tile exists and debris shows. One second later a single tile remains
		// and the debris is hidden.
		Host.Run(2.1f);
		Assert.Equal(2, Game.Copies("Tile").Length);
		Assert.True(Game.Shows("Debris"));
		Host.Run(1);
		Assert.Single(Game.Copies("Tile"));
		Assert.False(Game.Shows("Debris"));
	}

	[Fact]
	public void NeedleSweepsAndStopsAndWheelsTurn()
	{
		Game.Start("sandbox");
		Transform needle = Game.Find("Needle").transform;
		var hud = Game.Get<hud>("Needle");
		Host.Run(2);
		// Within 2 s the needle settles within one degree of endingAt.
		Assert.InRange(needle.eulerAngles.z, hud.endingAt - 1, hud.endingAt + 1);
		// The target falls 0.36° a second, and the sandbox freezes at 19 s: start near its end.
		hud.endingAt = -51.996f;
		Host.Run(0.02f);
		Assert.False(hud.moveNeedle);
		float stopped = needle.eulerAngles.z;
		Host.Run(1);
		Assert.Equal(stopped, needle.eulerAngles.z);
		Assert.NotEqual(0f, Game.Find("Wheel").transform.eulerAngles.z);

		Game.Start("race1");
		Host.Run(0.02f);
		Transform car = Game.Find("Car1(Clone)").transform;
		// The first three children of the car are read as its wheels.
		Vector3[] Wheels() => Enumerable.Range(0, 3).Select(i => car.GetChild(i).eulerAngles).ToArray();
		Vector3[] start = Wheels();
		Host.Run(3.9f);
		Vector3[] launch = Wheels();
		// At 3.9 s only the third wheel has turned. By 4.1 s the first two have turned as well.
		Assert.Equal(start[0], launch[0]);
		Assert.Equal(start[1], launch[1]);
		Assert.True(Game.Distance(start[2], launch[2]) > 1);
		Host.Run(0.2f);
		Assert.True(Game.Distance(launch[0], Wheels()[0]) > 1);
		Assert.True(Game.Distance(launch[1], Wheels()[1]) > 1);
	}

	[Fact]
	public void ButtonGridDrawsThreeButtonsAtTheirOffsets()
	{
		Game.Start("sandbox");
		Host.Run(0.02f);
		// The second button sits 120 units right of the first, and the third sits 60 units below
		// it.
		Assert.Equal(new[] { new Rect(100, 450, 100, 40), new Rect(220, 450, 100, 40), new Rect(100, 510, 100, 40) },
			new[] { "Button 1", "Button 2", "Button 3" }.Select(n => Game.Control(n).rect));
	}
}
