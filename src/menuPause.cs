using UnityEngine;

/// <summary>
/// Pause panel with resume, retry and main menu buttons. Retry and main menu go through the
/// confirmation dialogue.
/// </summary>
public class menuPause : MonoBehaviour {
	
	//button dimentions as floats
	public float btnX;
	public float btnY;
	public float btnWidth;
	public float btnHeight;
	
	//offsets for the second button as floats
	public float offsetX;
	public float offsetY;
	public float offsetYTwo;
	
	//import audio and object references here
	public GameObject confirmationDialogue;
	public GameObject mainSessionManager;
	public AudioClip btnPressBeep;
	private mainGameLoop mainLoop;
	public bool pause;
	public GUISkin uiSkin;
	
	//button style here
	public GUIStyle resume;
	public GUIStyle retry;
	public GUIStyle mainMenu;
	
	// Use this for initialization
	void Start () {
		mainLoop = mainSessionManager.GetComponent<mainGameLoop>();
		// The value is copied once here; later changes to mainLoop.paused do not update pause.
		pause = mainLoop.paused;
	}
	
	void OnGUI (){
		
		
		// call the gui skin
		GUI.skin=uiSkin;
		
		//the views are based on 800x480, these two lines get the new resolutions and store it as a floating point value
		float horizontalScale = Screen.width / 800f;
		float verticalScale = Screen.height / 400f;
		GUI.matrix = Matrix4x4.TRS(new Vector3 (0,0,0), Quaternion.identity, new Vector3 (horizontalScale, verticalScale, 1)); // apply the GUI matrix, which scales the GUI accordingly
		
		
		if (GUI.Button(new Rect(btnX, btnY, btnWidth, btnHeight), string.Empty, resume)) {
			audio.PlayOneShot(btnPressBeep);
			// This writes the opposite of the value captured at Start, not of the current paused
			// state.
			mainLoop.paused = !pause;
			transform.gameObject.SetActive(false);
		}
		if (GUI.Button(new Rect(btnX + offsetX, btnY + offsetY, btnWidth, btnHeight), string.Empty, retry)) {
			audio.PlayOneShot(btnPressBeep);
			confirmationDialogue.SetActive(true);
			transform.gameObject.SetActive(false);
			// The static flag tells the dialogue what Yes does: true reloads this scene, false
			// loads the main menu.
			menuPauseCnfrmDlg.alreadyPlayed = true; //for screenfading already played thus going to another scene/replaying the level
		}
		if (GUI.Button(new Rect(btnX + offsetX, btnY + offsetYTwo, btnWidth, btnHeight), string.Empty, mainMenu)) {
			audio.PlayOneShot(btnPressBeep);
			confirmationDialogue.SetActive(true);
			transform.gameObject.SetActive(false);
			menuPauseCnfrmDlg.alreadyPlayed = false; //for screenfading already played thus going to another scene/replaying the level
		}
	}
}
