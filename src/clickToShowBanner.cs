/*
 * On click, shows the BannerPrefab banner and writes 30 percent of the screen width and height to
 * guiText.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour {
	BannerAdds x;
	// Use this for initialization
	void Start () {
		x=(BannerAdds) GameObject.Find("BannerPrefab").GetComponent(typeof(BannerAdds));
	}


	void OnMouseDown(){
		x.showBanner();
		guiText.text = (0.3 * Screen.width) + " " + (0.3 * Screen.height);
	}
}
