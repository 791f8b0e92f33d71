using UnityEngine;

/// <summary>
/// Options panel that swaps itself for the help, audio or main menu panel.
/// </summary>
public class menuOptions : MonoBehaviour {
	
	
	//button dimentions as floats
	public float btnX;
	public float btnY;
	public float btnWidth;
	public float btnHeight;
	
	//offsets for the buttons
	public float btnOffsetX;
	public float btnOffsetY;
	public float btnOffsetYBtnTwo;
	
	//import audio and object references here
	public GameObject menuMain;
	public GameObject menuHelp;
	public GameObject menuAudio;
	public AudioClip btnPressBeep;
	public GUISkin uiSkin;
	public Texture2D menuOptionBg;
	
	//button style here
	public GUIStyle helpbtn;
	public GUIStyle audiobtn;
	public GUIStyle backbtn;
	
	// Use this for initialization
	void Start () {
		// Starts hidden until another panel activates it.
		transform.gameObject.SetActive (false);
	}
	
	void OnGUI (){
		// call the gui skin
		GUI.skin=uiSkin;
		
		//the views are based on 800x480, these two lines get the new resolutions and store it as a floating point value
		float horizontalScale = Screen.width / 800f;
		float verticalScale = Screen.height / 400f;
		GUI.matrix = Matrix4x4.TRS(new Vector3 (0,0,0), Quaternion.identity, new Vector3 (horizontalScale, verticalScale, 1)); // apply the GUI matrix, which scales the GUI accordingly
		// The background is drawn before the buttons so they sit on top, in the same 800 by 400
		// space.
		GUI.DrawTexture(new Rect(400f, 30f, 300f, 350f), menuOptionBg);
		
		//Help button
		if (GUI.Button(new Rect(btnX, btnY, btnWidth, btnHeight), string.Empty, helpbtn)) {
			// The delay lets the beep start before this panel is deactivated.
			audio.PlayOneShot( btnPressBeep );
			Invoke ("loadHelpMenu", 0.12f);
		}
		
		//Audio button
		if (GUI.Button(new Rect(btnX, btnY+btnOffsetY, btnWidth, btnHeight), string.Empty, audiobtn)) {
			audio.PlayOneShot( btnPressBeep );
			Invoke ("loadAudioMenu", 0.12f);
		}
		
		//Back button
		if (GUI.Button(new Rect(btnX, btnY+btnOffsetYBtnTwo, btnWidth, btnHeight), string.Empty, backbtn)) {
			audio.PlayOneShot( btnPressBeep );
			Invoke ("loadMainMenu", 0.12f);
		}
	}
		
	/// <summary>
	/// Each load method hides this panel before showing the target, so only one menu draws at a
	/// time.
	/// </summary>
	void loadHelpMenu (){
		transform.gameObject.SetActive (false);
		menuHelp.SetActive (true);
	}
	
	void loadAudioMenu (){
		transform.gameObject.SetActive (false);
		menuAudio.SetActive (true);
	}
	
	void loadMainMenu (){
		transform.gameObject.SetActive (false);
		menuMain.SetActive (true);
	}
}
