using UnityEngine;

/// <summary>
/// Confirmation dialogue shared by retry and main menu. alreadyPlayed, set by the caller, picks
/// where Yes goes.
/// </summary>
public class menuPauseCnfrmDlg : MonoBehaviour {
	
	//button dimentions as floats
	public float btnX;
	public float btnY;
	public float btnWidth;
	public float btnHeight;
	
	//offsets for the second button as floats
	public float offsetX;
	
	//import audio and object references here
	public AudioClip btnPressBeep;
	public string mainMenu;
	public GameObject parentObject;
	public GUISkin uiSkin;
	/// <summary>
	/// Being static, it is shared by all instances and keeps its value across scene loads until it
	/// is reassigned.
	/// </summary>
	public static bool alreadyPlayed; //for screenfading already played thus going to another scene/replaying the level
	
	//button style here
	public GUIStyle yes;
	public GUIStyle no;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnGUI (){
		// call the gui skin
		GUI.skin=uiSkin;
		
		//the views are based on 800x480, these two lines get the new resolutions and store it as a floating point value
		float horizontalScale = Screen.width / 800f;
		float verticalScale = Screen.height / 400f;
		GUI.matrix = Matrix4x4.TRS(new Vector3 (0,0,0), Quaternion.identity, new Vector3 (horizontalScale, verticalScale, 1)); // apply the GUI matrix, which scales the GUI accordingly
		
		
		if (GUI.Button(new Rect(btnX, btnY, btnWidth, btnHeight), string.Empty, yes)) {
			audio.PlayOneShot(btnPressBeep);
			if (alreadyPlayed == true) {
				Application.LoadLevel(Application.loadedLevel);
				
			} else {
				Application.LoadLevel(mainMenu);
			}
			
		}
		if (GUI.Button(new Rect(btnX + offsetX, btnY, btnWidth, btnHeight), string.Empty, no)) {
			// parentObject must carry a mainGameLoop, because No restores normal time and unpauses
			// that loop.
			Time.timeScale = 1.0f;
			transform.gameObject.SetActive(false);
			mainGameLoop mainLoop = parentObject.GetComponent<mainGameLoop>();
			mainLoop.paused = false;
		}
	}
}
