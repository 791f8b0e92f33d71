// The scenes of the build list, built in code as Unity would load them from its scene files (which
// are not written): the objects, their scripts, the inspector values and the references between
// them. Art is a blank placeholder.
using UnityEngine;

/// <summary>
/// Each build method runs inside Host.LoadLevel while building is set, so no Awake is sent until
/// the whole scene and its references exist. Awake then goes to every script on an object that is
/// active in the hierarchy.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// This is twice the 800x400 layout that the menus scale from, so menuMain's GUI matrix
		// scales by 2 on both axes. Its play button at (300, 120), 200 by 50, covers (600, 240),
		// 400 by 100, on screen.
		Host.SetScreen(1600, 800);
		// Index 0 is the scene Program loads first. The races chain by name through the argument
		// passed to Race: race1 to race2, race2 to race3, and race3 back to race1. Their indices
		// 2, 4 and 5 are the ones the car selection holds.
		Host.Register(0, "splash", Splash);
		Host.Register(1, "sandbox", Sandbox);
		Host.Register(2, "race1", () => Race("race2"));
		Host.Register(3, "menu", Menu);
		Host.Register(4, "race2", () => Race("race3"));
		Host.Register(5, "race3", () => Race("race1"));
	}

	/// <summary>
	/// The coordinates are set as the world position, after the parent. With active false, the
	/// object is built and placed first and then deactivated.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.transform.position = new Vector3(x, y, z);
		o.SetActive(active);
		return o;
	}

	/// <summary>An object with an AudioSource, for the scripts that call audio.PlayOneShot.</summary>
	static GameObject Audible(string name, bool active = true, GameObject parent = null)
	{
		GameObject o = Obj(name, parent: parent, active: active);
		o.AddComponent<AudioSource>();
		return o;
	}

	/// <summary>
	/// Each call makes a new object. Its name is what the gui listing shows for a control: the
	/// style's name, or the skin's name when the control has no style.
	/// </summary>
	static GUIStyle Style(string name) => new GUIStyle { name = name };
	static GUISkin Skin(string name) => new GUISkin { name = name };
	static Texture2D Tex(string name) => new Texture2D(1, 1) { name = name };
	static AudioClip Beep() => new AudioClip { name = "beep" };

	/// <summary>The three car prefabs, the same and in the same order for the menu and the races.</summary>
	static GameObject[] Cars()
	{
		// Every call builds a new set, so each scene that uses cars gets its own prefabs.
		var cars = new GameObject[3];
		for (int i = 0; i < cars.Length; i++)
		{
			GameObject car = Obj("Car" + (i + 1));
			var front = Obj("FrontWheel", 0, 0, 1, car).AddComponent<spinWheels>();
			front.x = 10;
			front.enabled = false;
			var rear = Obj("RearWheel", 0, 0, -1, car).AddComponent<scriptEnableFW>();
			rear.activateAt = 4;
			rear.speed = 1;
			rear.x = 3;
			// Only the first car gets this third wheel.
			if (i == 0) Obj("MurcWheel", 0.5f, 0, 1, car).AddComponent<spinWheelsMurc>().x = 10;
			// This is called after all the children exist, because Host.Prefab marks the tree it
			// finds at that moment. The car and its wheel scripts then leave the scene and get no
			// messages.
			Host.Prefab(car);
			cars[i] = car;
		}
		return cars;
	}

	static void Ads(bool interstitials)
	{
		// Every scene that calls this gets the banner. The interstitial objects are added only
		// when interstitials is true, as in the menu and the races.
		var banner = Obj("BannerPrefab").AddComponent<BannerAdds>();
		banner.AdvertisementSize = BannerAdds.AdSize.BANNER;
		banner.AdvertisemenRules = new[] { BannerAdds.Rules.ALIGN_PARENT_BOTTOM };
		banner.ShowOnLoad = true;
		if (!interstitials) return;
		// InterstitialAds keeps only its first instance. The static created flag makes later
		// copies, such as the one each race builds, destroy themselves in Awake, while the first
		// one survives loads through DontDestroyOnLoad.
		Obj("InterstitialPrefab").AddComponent<InterstitialAds>();
		Obj("AdOnStart").AddComponent<clicktoloadinterstitial>();
		Obj("AdOnBack").AddComponent<clicktoloadinterstitialexit>();
	}

	static GameObject Music()
	{
		GameObject music = Audible("Music");
		// The settings script gets the music object, and the menu also hands it to the audio
		// panel.
		Obj("Settings").AddComponent<settingsGlobal>().audioPlayer = music;
		return music;
	}

	static void Splash()
	{
		GameObject cam = Obj("SplashCamera", 0, 1, -10);
		cam.AddComponent<Camera>();
		cam.AddComponent<Animator>().enabled = false;
		var flash = cam.AddComponent<flashScrCam>();
		flash.camAnimDelay = 1;
		// This is a scene name, so it must match the name registered for index 3.
		flash.mainMenu = "menu";
	}

	static void Menu()
	{
		// MainCamera carries the main menu, and the options panel points back to it.
		GameObject mainCamera = Audible("MainCamera");
		mainCamera.AddComponent<Camera>();
		var main = mainCamera.AddComponent<menuMain>();
		GameObject options = Audible("OptionsMenu"), help = Audible("HelpMenu"), audio = Audible("AudioMenu");
		GameObject music = Music();
		// Panels that start inactive are shown later by the menu scripts. Their scripts get no
		// Awake at load, because Host.LoadLevel wakes only scripts on objects that are active in
		// the hierarchy.
		GameObject exit = Obj("ExitDialog", active: false);
		GameObject levelSelect = Audible("LevelSelect", false);
		GameObject loading = Obj("LevelLoading", active: false);
		GameObject carSelect = Obj("CarSelect", active: false);
		// CarSpawn is active itself but lies under the inactive CarSelect, so its script gets
		// nothing until CarSelect is shown. Its position is set after Audible has placed it at the
		// origin.
		GameObject carSpawn = Audible("CarSpawn", parent: carSelect);
		carSpawn.transform.position = new Vector3(0, 0, 5);

		// In the 800x400 layout the three buttons stand at y 120, 190 and 260, that is btnY plus
		// 0, 70 and 140.
		main.btnX = 300; main.btnY = 120; main.btnWidth = 200; main.btnHeight = 50;
		main.btnOffsetY = 70; main.btnOffsetYBtnTwo = 140;
		main.menuLevel = levelSelect; main.menuOptions = options; main.exitDialogue = exit;
		main.btnPressBeep = Beep(); main.uiSkin = Skin("menuSkin");
		main.playbtn = Style("play"); main.optionsbtn = Style("options"); main.exitbtn = Style("exit");

		var o = options.AddComponent<menuOptions>();
		o.btnX = 450; o.btnY = 80; o.btnWidth = 200; o.btnHeight = 50; o.btnOffsetY = 80; o.btnOffsetYBtnTwo = 160;
		o.menuMain = mainCamera; o.menuHelp = help; o.menuAudio = audio;
		o.btnPressBeep = Beep(); o.uiSkin = Skin("menuSkin"); o.menuOptionBg = Tex("optionsBg");
		o.helpbtn = Style("help"); o.audiobtn = Style("audio"); o.backbtn = Style("optionsBack");

		var h = help.AddComponent<menuHelp>();
		h.btnX = 50; h.btnY = 330; h.btnWidth = 150; h.btnHeight = 50;
		h.btnPressBeep = Beep(); h.optionMenu = options; h.uiSkin = Skin("menuSkin");
		h.instructionsStyle = Style("instructions");
		h.textXY = new Vector2(50, 60); h.textDimensions = new Vector2(300, 40); h.textOffsetY = 90;
		h.text1 = "Wait for the launch at the end of the countdown.";
		h.text2 = "Shift up while the shift button is green.";
		h.text3 = "Be ahead of the opponent when time runs out.";
		h.textureXY = new Vector2(400, 50); h.textureDimensions = new Vector2(80, 80); h.textureOffsetY = 90;
		h.textures = new[] { Tex("help1"), Tex("help2"), Tex("help3") };
		h.backbtn = Style("helpBack");

		var a = audio.AddComponent<menuAudio>();
		a.btnX = 450; a.btnY = 100; a.btnWidth = 200; a.btnHeight = 50; a.btnOffsetY = 100;
		a.btnPressBeep = Beep(); a.optionMenu = options; a.globalAudioPlayer = music;
		a.uiSkin = Skin("menuSkin"); a.btnaudio = Style("audioToggle"); a.btnback = Style("audioBack");
		a.audioMenuBg = Tex("audioBg");

		var x = exit.AddComponent<menuCnfrmtrnDlg>();
		x.btnX = 250; x.btnY = 330; x.btnWidth = 120; x.btnHeight = 50; x.btnXoffset = 180;
		x.yes = Style("exitYes"); x.no = Style("exitNo");

		var l = levelSelect.AddComponent<menuSelectionLvl>();
		l.btnX = 100; l.btnY = 320; l.btnWidth = 150; l.btnHeight = 60; l.offsetX = 250; l.btnRaceX = 500;
		l.btnPrevSkin = Skin("trackPrev"); l.btnNextSkin = Skin("trackNext"); l.btnGoSkin = Skin("trackGo");
		l.audioBtnPress = Beep();
		l.camMain = mainCamera; l.camSlctnCar = carSelect; l.loadScreen = loading;
		// There are four camera targets along x, at 10, 20, 30 and 40.
		l.camToPosition = new[] { Obj("Track1", 10).transform, Obj("Track2", 20).transform, Obj("Track3", 30).transform, Obj("Track4", 40).transform };
		l.camSpeed = 20;

		var v = carSpawn.AddComponent<menuSelectionVehicle>();
		v.btnBackX = 100; v.btnBackY = 150; v.btnBackWidth = 150; v.btnBackHeight = 60;
		v.btnNextXoffset = 450; v.btnPlayYoffset = 150; v.btnPlayXoffset = 450;
		v.uiSkin = Skin("carSkin");
		v.prev = Style("carPrev"); v.next = Style("carNext"); v.go = Style("carGo"); v.back = Style("carBack");
		v.carList = Cars();
		// Both fields point at the track selection panel.
		v.menuLevel = levelSelect; v.previousMenu = levelSelect; v.audioBtnPress = Beep();
		v.loadingScreen = Obj("LoadingScreen", active: false);
		v.loadingScreenAnim = Obj("LoadingAnim", active: false);
		// These are the build indices of race1, race2 and race3, as registered above.
		v.levelIndexArray = new[] { 2, 4, 5 };

		Ads(true);
	}

	/// <summary>
	/// nextLevel goes into the win menu's nextLevel field, and Register passes the name of the
	/// following race.
	/// </summary>
	static void Race(string nextLevel)
	{
		GameObject session = Obj("SessionManager");
		session.transform.rotation = Quaternion.Euler(0, 90, 0);
		GameObject lookAt = Obj("LookAt", 0, 0.5f, 0, session);
		GameObject checkpoint0 = Obj("Checkpoint0", -3, 2, -8, session), checkpoint1 = Obj("Checkpoint1", 6, 3, -10, session);
		// All four menus start inactive; the session manager and the other menus hold references
		// to them.
		GameObject pause = Audible("PauseMenu", false), confirm = Audible("ConfirmDialog", false);
		GameObject win = Audible("WinMenu", false), lose = Audible("LoseMenu", false);

		var g = session.AddComponent<mainGameLoop>();
		g.carList = Cars();
		g.sessionEndAt = 20; g.shiftIncrement = 1; g.speedIncrementIndex = 0.5f; g.botSpeedDecrementor = 0.6f;
		g.fontSkin = Skin("pause"); g.speedFontSkin = Skin("speed"); g.uiSkin = Skin("shift");
		g.timerX = 380; g.timerY = 10; g.timerWidth = 40; g.timerHeight = 30;
		g.pauseBtnX = 740; g.pauseBtnY = 10; g.pauseBtnWidth = 50; g.pauseBtnHeight = 50;
		g.meterDialTex = Tex("meterDial"); g.meterDialPosition = new Vector2(20, 260); g.meterDialDimensions = new Vector2(120, 120);
		g.speedoMeterXY = new Vector2(50, 300); g.speedoMeterDimensions = new Vector2(60, 40);
		g.gearCounterXcord = 700; g.gearCounterYcord = 300; g.gearCounterWidth = 40; g.gearCounterHeight = 40;
		g.guiGearCordX = 600; g.guiGearCordY = 280; g.guiGearWidth = 80; g.guiGearHeight = 100;
		g.pauseMenu = pause; g.confirmationDialogue = confirm; g.menuWin = win; g.menuLose = lose;

		var p = pause.AddComponent<menuPause>();
		p.btnX = 300; p.btnY = 100; p.btnWidth = 200; p.btnHeight = 50; p.offsetY = 70; p.offsetYTwo = 140;
		p.confirmationDialogue = confirm; p.mainSessionManager = session; p.btnPressBeep = Beep();
		p.uiSkin = Skin("menuSkin"); p.resume = Style("resume"); p.retry = Style("retry"); p.mainMenu = Style("quitToMenu");

		var c = confirm.AddComponent<menuPauseCnfrmDlg>();
		c.btnX = 250; c.btnY = 320; c.btnWidth = 120; c.btnHeight = 50; c.offsetX = 180;
		// This is a scene name, matching the one registered for index 3.
		c.btnPressBeep = Beep(); c.mainMenu = "menu"; c.parentObject = session;
		c.uiSkin = Skin("menuSkin"); c.yes = Style("yes"); c.no = Style("no");

		var w = win.AddComponent<menuWin>();
		w.btnX = 300; w.btnY = 100; w.btnWidth = 200; w.btnHeight = 50; w.offsetY = 70; w.offsetYTwo = 140;
		w.confirmationDialogue = confirm; w.mainSessionManager = session; w.btnPressBeep = Beep();
		w.uiSkin = Skin("menuSkin"); w.nextLevel = nextLevel; w.mainLevel = "menu";
		w.playAgain = Style("playAgain"); w.next = Style("next"); w.mainMenu = Style("mainMenu");

		var s = lose.AddComponent<menuLose>();
		s.btnX = 300; s.btnY = 100; s.btnWidth = 200; s.btnHeight = 50; s.offsetY = 70;
		s.confirmationDialogue = confirm; s.mainSessionManager = session; s.btnPressBeep = Beep();
		s.uiSkin = Skin("menuSkin"); s.playAgain = Style("playAgain"); s.mainMenu = Style("mainMenu");

		GameObject raceCamera = Obj("RaceCamera", -6, 3, -10);
		raceCamera.AddComponent<Camera>();
		var path = raceCamera.AddComponent<cameraPath>();
		path.lookAtObj = lookAt.transform;
		// Both checkpoint transforms are children of the session manager.
		path.checkpoints = new[] { checkpoint0.transform, checkpoint1.transform };
		path.stepPerSec = 2; path.shakeStartAt = -0.05f; path.shakeEndAt = 0.05f;

		GameObject background = Obj("Background", 0, 0, 10);
		// Three hills stand side by side at x -10, 0 and 10, each 10 wide by its bounds.
		for (int i = 0; i < 3; i++) Obj("Hills" + (i + 1), -10 + 10 * i, 0, 10, background).AddComponent<Renderer>().boundsSize = new Vector3(10, 6, 1);
		var manager = background.AddComponent<levelManager>();
		manager.isOnLoop = true;
		manager.direction = new Vector3(-1, 0, 0);

		GameObject road = Obj("Road", 0, -0.5f, 0);
		// Because the road has a Renderer, its texture offset appears in the objects listing,
		// which is where the scrolling can be seen.
		road.AddComponent<Renderer>().boundsSize = new Vector3(100, 0.1f, 10);
		road.AddComponent<textureScroll>().texScrollSpeed = 1;
		var vignette = Obj("Vignette").AddComponent<screenVignette>();
		vignette.texVignette = Tex("vignette");
		vignette.alphaChannel = 0.5f;

		// Music and ads are built again for each race, since loading a level destroys the previous
		// scene's objects, except those kept through DontDestroyOnLoad.
		Music();
		Ads(true);
	}

	static void Sandbox()
	{
		// This scene holds single scripts, each on its own object, with default values except
		// where set here.
		var car = Obj("ProtoCar").AddComponent<guiIngame>();
		car.areaWidth = 400; car.areaHeight = 300; car.spacing = 20; car.uiSkin = Skin("proto");
		Obj("Session").AddComponent<sessionManager>();
		Obj("Opponent", 0, 0, 3).AddComponent<AIbot>();
		Obj("CarAI").AddComponent<carAI>();
		Obj("ShiftLight").AddComponent<shiftManager>();
		Obj("Countdown").AddComponent<timer>().countDown = 20;
		Obj("Needle").AddComponent<hud>();
		Obj("HudMain").AddComponent<hudMain>();

		// The tile is made a prefab before the generator gets it, so the tile itself, with its
		// tileDestroyer, stays out of the scene and gets no messages.
		GameObject tile = Obj("TileBlock");
		tile.AddComponent<tileDestroyer>();
		Host.Prefab(tile);
		Obj("Generator").AddComponent<levelGenerator>().tileBlock = tile.transform;

		var picker = Obj("Picker", 0, 0, 5).AddComponent<selectionMenu>();
		picker.areaWidth = 300; picker.areaHeight = 60; picker.spacing = 20; picker.items = Cars();

		var grid = Obj("ButtonGrid").AddComponent<guiTest>();
		grid.btnX = 100; grid.btnY = 450; grid.btnWidth = 100; grid.btnHeight = 40; grid.offsetX = 120; grid.offsetY = 60;

		GameObject splineCam = Obj("SplineCam", 0, 2, -10);
		splineCam.AddComponent<Camera>();
		var spline = splineCam.AddComponent<camSplines>();
		spline.targetObj = Obj("CamTarget").transform;
		spline.targetPosition = Obj("CamGoal", 5, 2, -5).transform;

		Obj("Shaker", 0, 5, 0).AddComponent<camShake>().shakeIntensity = 1;
		Obj("Orbit", 1, 1, 0).AddComponent<cameraOrbit>();
		Obj("Watcher", 0, 1, 0).AddComponent<lookAtObj>().lookAtOBject = Obj("WatchTarget", 3, 1, 3);
		Obj("Debris").AddComponent<selfDestruct>();
		Obj("Wheel").AddComponent<spinWheelsMurc>().z = 10;

		// This adds the banner only, without the interstitial objects.
		Ads(false);
		GameObject show = Obj("ShowBanner");
		// The gui command lists this GUIText together with its text.
		show.AddComponent<GUIText>();
		show.AddComponent<clickToShowBanner>();
		Obj("HideBanner").AddComponent<clickToHideBanner>();
		Obj("ShowMargin").AddComponent<clickToShowMargin>();
		Obj("MarginThenAlign").AddComponent<clickToShowMarginAndThenAlign>();
		Obj("ShowRules").AddComponent<clickToShowRules>();
	}
}
