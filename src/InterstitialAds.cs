using UnityEngine;

/// <summary>
/// Singleton wrapper around the native AdMob interstitial object; only the first instance keeps a
/// native handle.
/// </summary>
public class InterstitialAds : MonoBehaviour {

	/// <summary>
	/// Publisher ID. Dont include space ex: ca-app-pub-XXXXXXXXXXXXXXXXXXX
	/// </summary>
	public string PublisherID = "YOUR_AD_UNIT_ID";

	/// <summary>
	/// Test device ID. this is the simulator test device ID
	/// </summary>
	public string TestDeviceID = string.Empty;

	private AndroidJavaObject jo;
	/// <summary>
	/// Static so the flag outlives scene loads: later InterstitialAds instances destroy themselves
	/// instead of creating a second interstitial.
	/// </summary>
	static bool created = false;

	void Awake()
	{
		if(!created)
		{
			DontDestroyOnLoad(gameObject);
			created = true;
			jo = new AndroidJavaObject("org.purepush.admobunity.interstitial", PublisherID,TestDeviceID);
		}
		else
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Shows the interstitial.
	/// </summary>
	public void showInterstitial()
	{
		// jo stays null on instances destroyed in Awake.
		if(jo!= null)
		{
			jo.Call("showInterstitial");
		}
		else
		{
			Debug.LogError("Null");
		}
	}
}
