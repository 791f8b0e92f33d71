/*
 * Enables this object's Animator after camAnimDelay seconds, then loads the mainMenu scene three
 * seconds after that.
 */
using UnityEngine;

public class flashScrCam : MonoBehaviour {

	public float camAnimDelay;
	public string mainMenu;

	void Start () {
		Invoke("activateCamAnim",camAnimDelay);
		Invoke("loadMenu",camAnimDelay + 3);
	}
	void activateCamAnim(){
		gameObject.GetComponent<Animator>().enabled = true;
	}
	void loadMenu(){
		Application.LoadLevel(mainMenu);
	}

}
