/*
 * On click, sets the BannerPrefab banner's x margin to 10 percent of the screen width and its y
 * margin to zero, then aligns the banner to its parent's bottom.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {
	
	BannerAdds x;
	// Use this for initialization
	void Start () {
		x=(BannerAdds) GameObject.Find("BannerPrefab").GetComponent(typeof(BannerAdds));
	}
	
	
	void OnMouseDown(){
		x.setMargins(0.1f,0f);
		BannerAdds.Rules[] rules = new BannerAdds.Rules[1];
		rules[0] = BannerAdds.Rules.ALIGN_PARENT_BOTTOM;
		x.setRules(rules,1);
	}
}
