using UnityEngine;

/// <summary>
/// Lose screen offering a replay of the current scene or a return to the main menu.
/// </summary>
public class menuLose : MonoBehaviour {
	
	//button dimentions as floats
	public float btnX;
	public float btnY;
	public float btnWidth;
	public float btnHeight;
	
	//offsets for the second button as floats
	public float offsetX;
	public float offsetY;
	
	//import audio and object references here
	public GameObject confirmationDialogue;
	public GameObject mainSessionManager;
	public AudioClip btnPressBeep;
	public GUISkin uiSkin;
	
	
	//button style here
	public GUIStyle playAgain;
	public GUIStyle mainMenu;
	
	//for slomo effect
	private mainGameLoop mainLoop;
	
	
	// Use this for initialization
	void Start () {
		mainLoop = mainSessionManager.GetComponent<mainGameLoop>();
		// Marks the session as played as soon as this screen starts.
		mainLoop.played = true;
	}
	
	void OnGUI (){
		//the views are based on 800x480, these two lines get the new resolutions and store it as a floating point value
		float horizontalScale = Screen.width / 800f;
		float verticalScale = Screen.height / 400f;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3 (0,0,0), Quaternion.identity, new Vector3 (horizontalScale, verticalScale, 1)); // apply the GUI matrix, which scales the GUI accordingly
		
		// call the gui skin
		GUI.skin=uiSkin;
		
		//Play again button
		if (GUI.Button(new Rect(btnX, btnY, btnWidth, btnHeight), string.Empty, playAgain)) {
			mainLoop.timer = 0.0f;
			// Invoke waits on scaled time, so normal time is restored first or a slowed timeScale
			// would stretch the delay.
			Time.timeScale = 1.0f;
			audio.PlayOneShot(btnPressBeep);
			transform.gameObject.SetActive (false);
			Invoke ("replaySession", 0.12f);
		}
		
		if (GUI.Button(new Rect(btnX + offsetX, btnY + offsetY, btnWidth, btnHeight), string.Empty, mainMenu)) {
			Time.timeScale = 1.0f;
			audio.PlayOneShot(btnPressBeep);
			confirmationDialogue.SetActive(true);
			transform.gameObject.SetActive (false);
			menuPauseCnfrmDlg.alreadyPlayed = false; //the dialogue's yes goes to the main menu, even after a retry
			Invoke ("loadMainMenu", 0.12f);
		}
	}
	
	void replaySession(){
		int i = Application.loadedLevel;
		Application.LoadLevel(i);
	}
	
	void loadMainMenu(){
		// Build index 3 is the scene loaded for the main menu.
		Application.LoadLevel(3);
	}
}
