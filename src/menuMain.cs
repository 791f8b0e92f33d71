using UnityEngine;

/// <summary>
/// Main menu that swaps itself for the track selection or the options panel, or shows the exit
/// dialogue.
/// </summary>
public class menuMain : MonoBehaviour {
	
	
	//button dimentions as floats
	public float btnX;
	public float btnY;
	public float btnWidth;
	public float btnHeight;
	
	//offsets for the buttons
	public float btnOffsetY;
	public float btnOffsetYBtnTwo;
	
	//import audio and object references here
	public GameObject menuLevel;
	public GameObject menuOptions;
	public GameObject exitDialogue;
	public AudioClip btnPressBeep;
	public GUISkin uiSkin;
	
	//button style here
	public GUIStyle playbtn;
	public GUIStyle optionsbtn;
	public GUIStyle exitbtn;
	
	// Use this for initialization
	void Start () {
		// Restores normal time in case the previous scene left it stopped; a race left through
		// its dialogue arrives with a timeScale of 0, and the panels' Invokes would never run.
		Time.timeScale = 1.0f;
	}
	
	void OnGUI (){
		// call the gui skin
		GUI.skin=uiSkin;
		
		//the views are based on 800x400, these two lines get the new resolutions and store it as a floating point value
		float horizontalScale = Screen.width / 800f;
		float verticalScale = Screen.height / 400f;
		GUI.matrix = Matrix4x4.TRS(new Vector3 (0,0,0), Quaternion.identity, new Vector3 (horizontalScale, verticalScale, 1)); // apply the GUI matrix, which scales the GUI accordingly
		
		//Play button
		if (GUI.Button(new Rect(btnX, btnY, btnWidth, btnHeight), string.Empty, playbtn)) {
			// The delay lets the beep start before this object is deactivated.
			audio.PlayOneShot( btnPressBeep );
			Invoke ("loadLevelMenu", 0.12f);
		}
		
		//Options button
		if (GUI.Button(new Rect(btnX, btnY+btnOffsetY, btnWidth, btnHeight), string.Empty, optionsbtn)) {
			audio.PlayOneShot( btnPressBeep );
			Invoke ("loadOptionsMenu", 0.12f);
		}
		
		//Exit button, the dialogue shows over this menu
		if (GUI.Button(new Rect(btnX, btnY+btnOffsetYBtnTwo, btnWidth, btnHeight), string.Empty, exitbtn)) {
			audio.PlayOneShot( btnPressBeep );
			exitDialogue.SetActive (true);
		}
	}
	
	void loadLevelMenu (){
		transform.gameObject.SetActive (false);
		menuLevel.SetActive (true);
	}
	
	void loadOptionsMenu (){
		transform.gameObject.SetActive (false);
		menuOptions.SetActive (true);
	}
}
