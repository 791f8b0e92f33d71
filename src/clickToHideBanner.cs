/*
 * Hides the banner of the object named BannerPrefab whenever this object is clicked.
 */
using UnityEngine;

public class clickToHideBanner : MonoBehaviour {
	BannerAdds x;
	// Use this for initialization
	void Start () {
		x=(BannerAdds) GameObject.Find("BannerPrefab").GetComponent(typeof(BannerAdds));
	}


	void OnMouseDown(){
				x.hideBanner();
	}
}
