/*
 * At scene start, finds the InterstitialPrefab ad and shows it only when the loaded level index is
 * 2, 3 or 4.
 */
using UnityEngine;

public class clicktoloadinterstitial : MonoBehaviour {
	InterstitialAds x;

	void Start () {

		x=(InterstitialAds) GameObject.Find("InterstitialPrefab").GetComponent(typeof(InterstitialAds));

		if(Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel ==2){
			x.showInterstitial ();

		}
	}


}
