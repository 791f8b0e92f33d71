/*
 * Draws an audio options panel that toggles a saved sound setting and leads back to the options
 * menu. The ON/OFF label mirrors the toggleAudio key in PlayerPrefs, and each switch also turns
 * globalAudioPlayer on or off.
 */
using UnityEngine;

public class menuAudio : MonoBehaviour {

	public float btnX;
	public float btnY, btnWidth, btnHeight, btnOffsetY;
	public AudioClip btnPressBeep;
	public GameObject optionMenu;
	public GameObject globalAudioPlayer;

	public string toggleAudio;
	public string  audioSet;
	public GUISkin uiSkin;
	public GUIStyle btnback;
	public GUIStyle btnaudio;

	public Texture2D audioMenuBg;

	void Start () {
		// The panel starts hidden, but the rest of Start still runs, so the label is still read
		// from PlayerPrefs.
		gameObject.SetActive(false);

		// GetInt returns 0 for a missing key, so audio shows OFF until it is first switched on.
		if(PlayerPrefs.GetInt("toggleAudio") == 1){
			toggleAudio = "ON";
		}
		if(PlayerPrefs.GetInt("toggleAudio") == 0){
			toggleAudio = "OFF";
		}
	}
	
	// Update is called once per frame
	void Update () {
		audioSet = toggleAudio;

	}
	void OnGUI(){
		
		GUI.skin = uiSkin;
		float resX = Screen.width / 800.0f;
		float resY = Screen.height / 400.0f;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(resX,resY,1));

		GUI.DrawTexture(new Rect(400,30,300,350),audioMenuBg);

		// The label comes from audioSet, which Update copies from toggleAudio, so a change shows
		// up on the next frame.
		if(GUI.Button(new Rect(btnX,btnY,btnWidth,btnHeight),string.Empty + audioSet,btnaudio)){
			if(toggleAudio == "OFF"){
				toggleAudio = "ON";
				PlayerPrefs.SetInt("toggleAudio",1);
				globalAudioPlayer.SetActive(true);
				Debug.Log("1");
			}
			else if(toggleAudio == "ON"){
				toggleAudio = "OFF";
				PlayerPrefs.SetInt("toggleAudio",0);
				globalAudioPlayer.SetActive(false);
				Debug.Log("0");
			}
			audio.PlayOneShot(btnPressBeep);
		}

		if(GUI.Button(new Rect(btnX, btnY + btnOffsetY, btnWidth, btnHeight),string.Empty,btnback)){
			audio.PlayOneShot(btnPressBeep);
			// The panel switch waits 0.12 seconds, after the beep has been started.
			Invoke("loadOptionsMenu",0.12f);
		}
	}
	void loadOptionsMenu(){
		gameObject.SetActive(false);
		optionMenu.SetActive(true);
	}
}
