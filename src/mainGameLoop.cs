/*
 * Runs a timed race: spawns the player's chosen car and a random opponent, moves both forward
 * every frame, and shows the win or lose menu when timer reaches sessionEndAt. Gear shifts follow
 * a cycle of shiftTimer. OnGUI opens a shift window and shows the shift button, the button sets
 * toggleShiftKey, and FixedUpdate uses that flag to add speed according to how late the press
 * came. The timer, pause button, speedometer and gear count are drawn on a GUI laid out for an 800
 * by 400 screen.
 */
using UnityEngine;

public class mainGameLoop : MonoBehaviour {

	public float timer, shiftTimer;
	int engineHeat;
	public int intTimer;
	public GUISkin fontSkin;
	public float timerX, timerY, timerWidth, timerHeight;

	public float pauseBtnX, pauseBtnY, pauseBtnWidth, pauseBtnHeight;
	public bool paused, enableShiftKey;
	public GUISkin uiSkin;
	public Texture gearStickTex,gearStickPressed;
	public Texture gearBackGround;
	public float gearCounterXcord, gearCounterYcord;
	public float gearCounterWidth,gearCounterHeight;
	public float guiGearCordX,guiGearCordY;
	public float guiGearWidth,guiGearHeight;
	int gearCount,shiftScore;
	public float guiSpeedometerX, guiSpeedometerY;
	public float floatSpeedoMeter;
	public float speedIncrementIndex;
	public int speedoMeter;
	public bool incrementSpeed;
	public GUISkin speedFontSkin;
	public Vector2 speedoMeterDimensions;
	public Vector2 speedoMeterXY;
	public Texture2D meterDialTex;
	public Texture2D meterNeedleTex;
	public Texture2D needleCenterTex;
	public Vector2 meterDialPosition;
	public Vector2 needleCenterPosition;
	public Vector2 meterDialDimensions;

	public float btnResumeX, btnResumeY;
	public float btnResumeWidth, btnResumeHeight;
	public float btnMainMenuX, btnMainMenuYoffset;
	public float btnMainMenuWidth,btnMainMenuHeight;

	public GUISkin pauseMenuSkin;
	public string mainMenu;
	public GameObject pauseMenu;
	public GameObject confirmationDialogue;

	public GameObject spawnPoint;

	public GameObject playerCarTemp;
	public GameObject playerCarFW;
	public GameObject aiBotFW;
	/// <summary>
	/// Static, set in Start and read by cameraPath to find the opponent.
	/// </summary>
	public static GameObject aiBotTemp;

	public GameObject[] carList;
	public string[] levels;
	spinWheels activatePlayerFrontWheel, activateBotFrontWheel;

	public float botSpeed;
	public float botSpeedDecrementor = 2f;
	public bool gameStart = true;
	public float speed;
	public float shiftIncrement;
	public bool toggleShiftKey;
	public float sessionEndAt;
	public GameObject menuWin;
	public GameObject menuLose;
	public bool played;
	public Vector2 overHeatXY;
	public Vector2 overHeatDimensions;



	void Start () {
		// Time.timeScale persists across scene loads, so a race left paused or finished would
		// otherwise keep this scene frozen.
		Time.timeScale = 1f;
		gearCount = 0;
		shiftScore = 0;
		// The player's car comes from the saved selectedCarPlayer index, 0 if unset. The opponent
		// is drawn from index 1 up to the last entry, because Random.Range excludes its upper
		// bound for ints, so entry 0 is never the bot.
		playerCarTemp = (GameObject)Instantiate(carList[PlayerPrefs.GetInt("selectedCarPlayer",0)].gameObject,transform.position + new Vector3(0,0f,-1.5f), transform.rotation);
		aiBotTemp = (GameObject)Instantiate(carList[Random.Range(1,carList.Length)].gameObject,transform.position +  new Vector3(0,0f,1.5f), transform.rotation);

		activatePlayerFrontWheel = playerCarTemp.GetComponentInChildren<spinWheels>();
		activateBotFrontWheel = aiBotTemp.GetComponentInChildren<spinWheels>();

		// The parented player car rides along with this object's Translate in Update, while the
		// bot is moved on its own.
		playerCarTemp.transform.parent = transform;
	}
	void Update () {
		timer += Time.deltaTime;
		intTimer = (int)timer;
		shiftTimer += Time.deltaTime;
		transform.Translate(Vector3.forward * speed * Time.deltaTime);
		aiBotTemp.transform.Translate(Vector3.forward * botSpeed * Time.deltaTime);

		// Runs once, when intTimer first exceeds 3, at 4 seconds. It gives both cars their
		// starting speed and starts the wheel spin. For example, with shiftIncrement 1 the player
		// gains 0.3 and the bot 0.1.
		if(gameStart && intTimer > 3){
			speed += shiftIncrement - 0.7f;
			botSpeed += shiftIncrement - 0.9f;
			incrementSpeed = true;
			gameStart = false;
			activatePlayerFrontWheel.enabled = true;
			activateBotFrontWheel.enabled = true;
		}


		// Pause is applied through timeScale each frame, which also stops timer and shiftTimer
		// because deltaTime becomes 0.
		if(paused){
			Time.timeScale = 0;
		}
		if(paused == false){
			Time.timeScale = 1f;
		}
		// At session end, time freezes and the car farther along x wins, with a tie counting as a
		// win. The check repeats every frame, because the frozen timer stays past sessionEndAt.
		if(timer >= sessionEndAt){
				played = true;
				Time.timeScale = 0f;
				if(playerCarTemp.transform.position.x >= aiBotTemp.transform.position.x){
					played = true;
					menuWin.SetActive(true);
				}
				else{
					played = true;
					menuLose.SetActive(true);
				}
			}
	}

	void FixedUpdate () {
		// The speedometer climbs by speedIncrementIndex per fixed step until the shift window in
		// OnGUI clears incrementSpeed, and each shift turns it back on.
		if(incrementSpeed){
			floatSpeedoMeter += speedIncrementIndex;
			speedoMeter = (int)floatSpeedoMeter;
		}
		// Uses one shift press, up to four gears in all. The bonus depends on shiftTimer: from 6
		// to 6.5 seconds adds shiftIncrement minus 0.1, up to 7 minus 0.2, up to 7.5 minus 0.3,
		// and after 7.5 nothing.
		if(toggleShiftKey && gearCount < 4){
			gearCount++;
			enableShiftKey = false;
			toggleShiftKey = false;
			incrementSpeed = true;

			if(shiftTimer >= 6  && shiftTimer <= 6.5){
				Debug.Log ("Perfect");
				speed += shiftIncrement - 0.1f;

			}
			if(shiftTimer >=6.5 && shiftTimer <= 7){
				Debug.Log ("Late");
				speed += shiftIncrement - 0.2f;

			}
			if(shiftTimer >=7 && shiftTimer <= 7.5){
				Debug.Log ("Too Late");
				speed += shiftIncrement - 0.3f;

			}
			if(shiftTimer >7.5){
				Debug.Log ("Through");
			}

		}


	}

	void OnGUI(){
		// Scales every rect from an 800 by 400 layout to the real screen. On a 1600 by 800 screen,
		// for example, all positions and sizes double.
		float resX = Screen.width / 800.0f;
		float resY = Screen.height / 400.0f;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(resX,resY,1));

		GUI.skin = fontSkin;
		GUI.Label(new Rect(timerX,timerY,timerWidth,timerHeight),"" + intTimer);
		//gui display
		if(GUI.Button(new Rect(pauseBtnX,pauseBtnY,pauseBtnWidth,pauseBtnHeight),string.Empty)){

			// The pause button toggles pause, and unpausing also closes the quit confirmation if
			// it is open.
			if(paused == false){
				paused = true;
				pauseMenu.SetActive(true);		
			}
			else{
				paused = false;
				pauseMenu.SetActive(false);		
				if(confirmationDialogue.activeInHierarchy){
					confirmationDialogue.SetActive(false);
				}
			}
		}

		GUI.skin = null;
		GUI.skin = speedFontSkin;
		GUI.DrawTexture(new Rect(meterDialPosition.x,meterDialPosition.y,
		                         meterDialDimensions.x,meterDialDimensions.y),meterDialTex);
		GUI.Label(new Rect(speedoMeterXY.x,speedoMeterXY.y,
		                        speedoMeterDimensions.x,speedoMeterDimensions.y)
		          ,""+speedoMeter);
		GUI.skin = null;
		//Shfit allowance
		if(gearCount < 4){
			// From 6 to 6.3 seconds on shiftTimer, a green tint enables the shift button and stops
			// the speedometer. The tint turns yellow up to 7 and red up to 7.5, and the button
			// stays enabled throughout. After 7.6 the cycle restarts at 0 and that shift is lost.
			// GUI.color tints the controls drawn after this point.
			if(shiftTimer > 6  && shiftTimer <= 6.3){
				enableShiftKey = true;
				incrementSpeed = false;
				GUI.color = Color.green;
			}
			if(shiftTimer > 6.3  && shiftTimer <= 7){
				GUI.color = Color.yellow;
			}
			if(shiftTimer > 7  && shiftTimer <= 7.5){
				GUI.color = Color.red;
			}
			if(shiftTimer >7.6){
				shiftTimer = 0f;
				enableShiftKey = false;
				toggleShiftKey = false;
			}
		}
		GUI.skin = uiSkin;
		GUI.Label(new Rect(gearCounterXcord, gearCounterYcord,gearCounterWidth,gearCounterHeight),"" +gearCount);
		//enableShiftKey
		if(paused == false){
			// As long as the shift button is shown, the bot's speed changes by shiftIncrement
			// minus botSpeedDecrementor per second.
			if(enableShiftKey == true){
			// OnGUI runs once per GUI event, several times a frame, so the bot gains this only in
			// the one Repaint of each frame while the button shows.
			if(Event.current.type == EventType.Repaint){
				botSpeed += (shiftIncrement - botSpeedDecrementor) * Time.deltaTime;
			}

				if(GUI.Button(new Rect(guiGearCordX,guiGearCordY,guiGearWidth,guiGearHeight),string.Empty)){
					toggleShiftKey = true;
				}
			}
		}
	}
	/// <summary>
	/// Shows the lose menu and freezes time.
	/// </summary>
	void activateReplayMenu(){
		menuLose.SetActive(true);
		Time.timeScale =0;
	}
}
