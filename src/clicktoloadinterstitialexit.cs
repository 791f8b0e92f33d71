using UnityEngine;

public class clicktoloadinterstitialexit : MonoBehaviour {
	InterstitialAds x;
	// Use this for initialization
	void Start () {
		x=(InterstitialAds) GameObject.Find("InterstitialPrefab").GetComponent(typeof(InterstitialAds));
	}
	
	// Update is called once per frame
	void Update () {
		// The Android back button arrives as Escape, so each press shows an interstitial.
		if(Input.GetKeyDown(KeyCode.Escape)){
			x.showInterstitial();
		}
	}
}
