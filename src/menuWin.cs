using UnityEngine;

/// <summary>
/// Win screen offering a replay, the next level or the main menu.
/// </summary>
public class menuWin : MonoBehaviour {
	
	//button dimentions as floats
	public float btnX;
	public float btnY;
	public float btnWidth;
	public float btnHeight;
	
	//offsets for the buttons as floats
	public float offsetX;
	public float offsetY;
	public float offsetXTwo;
	public float offsetYTwo;
	
	//import audio and object references here
	public GameObject confirmationDialogue;
	public GameObject mainSessionManager;
	public AudioClip btnPressBeep;
	public GUISkin uiSkin;
	
	public int maxLevelsIndex;
	public string nextLevel;
	public string mainLevel;
	
	//button style here
	public GUIStyle playAgain;
	public GUIStyle next;
	public GUIStyle mainMenu;
	
	//for slomo effect
	private mainGameLoop mainLoop;
	
	
	// Use this for initialization
	void Start () {
		mainLoop = mainSessionManager.GetComponent<mainGameLoop>();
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
			// The loop timer is cleared and normal time restored before the delayed reload, since
			// Invoke waits on scaled time.
			mainLoop.timer = 0.0f;
			Time.timeScale = 1.0f;
			audio.PlayOneShot(btnPressBeep);
			transform.gameObject.SetActive (false);
			Invoke ("replayLevel", 0.12f);
		}
		
		//Next Level button
		if (GUI.Button(new Rect(btnX + offsetX, btnY + offsetY, btnWidth, btnHeight), string.Empty,next)) {
			Time.timeScale = 1.0f;
			audio.PlayOneShot(btnPressBeep);
			transform.gameObject.SetActive (false);
			// The next level loads at once, with no delay for the beep.
			Application.LoadLevel(nextLevel);
		}
		
		//main menu button
		if (GUI.Button(new Rect(btnX + offsetXTwo, btnY + offsetYTwo, btnWidth, btnHeight), string.Empty, mainMenu)) {
			audio.PlayOneShot(btnPressBeep);
			transform.gameObject.SetActive (false);
			confirmationDialogue.SetActive(true);
			menuPauseCnfrmDlg.alreadyPlayed = false; //the dialogue's yes goes to the main menu, even after a retry
			Invoke ("loadMainMenu", 0.12f);
		}
	}
	
	void replayLevel(){
		Application.LoadLevel(Application.loadedLevel);
	}
	
	void loadNextLevel(){
		Time.timeScale = 1.0f;
		Application.LoadLevel(nextLevel);
	}
	
	void loadMainMenu(){
		Application.LoadLevel(mainLevel);
	}
}
