/*
 * On click, offsets the BannerPrefab banner by 30 percent of the screen width and height.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {


	BannerAdds x;
	// Use this for initialization
	void Start () {
		x=(BannerAdds) GameObject.Find("BannerPrefab").GetComponent(typeof(BannerAdds));
	}
	
	
	void OnMouseDown(){
		x.setMargins (0.3f, 0.3f);
	}
}
