using UnityEngine;

/// <summary>
/// Shows audioPlayer when "toggleAudio" is 1 and hides it when it is 0. A missing key reads as 0,
/// so audio is off.
/// </summary>
public class settingsGlobal : MonoBehaviour {
	
	//for muting audio during runtime, storing GameObject 
	public GameObject audioPlayer;
	
	// Use this for initialization
	void Awake () {
		
		//respectively mutes the audio
		if (PlayerPrefs.GetInt("toggleAudio") == 1) {
			audioPlayer.SetActive(true);
		}
		if (PlayerPrefs.GetInt("toggleAudio") == 0) {
			audioPlayer.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		//same as above but during runtime there's no need but I'll still keep this for another easy to manage/integrate feature
		if (PlayerPrefs.GetInt("toggleAudio") == 1) {
			audioPlayer.SetActive(true);
		}
		if (PlayerPrefs.GetInt("toggleAudio") == 0) {
			audioPlayer.SetActive(false);
		}
	}
}
