using UnityEngine;

/// <summary>
/// Singleton wrapper around the native AdMob banner object; only the first instance keeps a native
/// handle.
/// </summary>
public class BannerAdds : MonoBehaviour {

	public enum AdSize
	{
		BANNER = 1,
		FULL_BANNER = 2,
		LEADERBOARD = 3,
		MEDIUM_RECTANGLE = 4,
		SMART_BANNER = 5,
		WIDE_SKYSCRAPER = 6
	}
	public enum Rules
	{
		LEFT_OF = 	0,
		RIGHT_OF = 	1,
		ABOVE = 	2,
		BELOW = 	3,
		ALIGN_BASELINE =4,
		ALIGN_LEFT =	5,
		ALIGN_TOP =  	6,
		ALIGN_RIGHT =	7,
		ALIGN_BOTTOM=	8,
		ALIGN_PARENT_LEFT=	9,
		ALIGN_PARENT_TOP=	10,
		ALIGN_PARENT_RIGHT=	11,
		ALIGN_PARENT_BOTTOM=	12,
		CENTER_IN_PARENT=	13,
		CENTER_HORIZONTAL=	14,
		CENTER_VERTICAL=	15,
		START_OF=	16,
		END_OF=	17,
		ALIGN_START=	18,
		ALIGN_END=	19,
		ALIGN_PARENT_START=	20,
		ALIGN_PARENT_END=	21
	
	}

	/// <summary>
	/// Publisher ID. Dont include space ex: ca-app-pub-XXXXXXXXXXXXXXXXXXX
	/// </summary>
	public string PublisherID = "YOUR_AD_UNIT_ID";

	/// <summary>
	/// Test device ID. this is the simulator test device ID
	/// </summary>
	public string TestDeviceID = string.Empty;

	/// <summary>
	/// The size of the advertisement.
	/// </summary>
	public AdSize AdvertisementSize = AdSize.BANNER;

	/// <summary>
	/// The rules for the advertisement.
	/// </summary>
	public Rules[] AdvertisemenRules;

	/// <summary>
	/// Show the Advertisement on Awake or not. If you want to show/hide it else where you can use ShowBanner/hideBanner methods.
	/// </summary>
	public bool ShowOnLoad = true;

	private AndroidJavaObject jo;
	/// <summary>
	/// Static so the flag outlives scene loads: later BannerAdds instances destroy themselves
	/// instead of creating a second banner.
	/// </summary>
	static bool created = false;

	void Awake()
	{
		if(!created)
		{
			DontDestroyOnLoad(gameObject);
			created = true;
			// Element 0 holds the size and the rest hold the rules, e.g. BANNER with
			// {ALIGN_PARENT_BOTTOM} gives {1, 12}; with no rules it is just {size}.
			int[] aRules = new int[AdvertisemenRules.Length+1];
			aRules[0] = (int)(AdvertisementSize);
			if(aRules.Length > 1)
			{
				for(int i =0; i< AdvertisemenRules.Length; i++){
					aRules[i+1] = (int)(AdvertisemenRules[i]);
				}
			}
			
			// Argument order must match the Java constructor; jo is set only on the surviving
			// first instance.
			jo = new AndroidJavaObject("org.purepush.admobunity.admob", PublisherID,TestDeviceID,ShowOnLoad,aRules);
		}
		else
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Shows the banner.
	/// </summary>
	public void showBanner()
	{
		// jo stays null on instances destroyed in Awake.
		if(jo!= null)
		{
			jo.Call("showBanner");
		}
		else
		{
			Debug.LogError("Null");
		}
	}


	/// <summary>
	/// Hides the banner.
	/// </summary>
	public void hideBanner()
	{
		if(jo!= null)
		{
			jo.Call("removeBanner");
		}
		else
		{
			Debug.LogError("Null");
		}
	}

	/// <summary>
	/// Sets the margins of the advertisement. Should specify 
	/// in percentage between 0 - 1
	/// </summary>
	/// <param name="x">The x coordinate as fraction of 1</param>
	/// <param name="y">The y coordinate as fraction of 1</param>
	public void setMargins(float x, float y)
	{
		// Fractions become whole pixels, e.g. 0.3 on an 800-wide screen gives 240.
		int px = (int)(x * Screen.width);
		int py = (int)(y * Screen.height);
		if(jo!= null)
		{
			jo.Call("setMargins",px,py);
		}
		else
		{
			Debug.LogError("Null");
		}
	}

	public void setRules(Rules[] nrule, int size)
	{
		// Only the first size entries are sent, so size must not exceed nrule.Length.
		int[] nrulein = new int[size];
		for(int i =0; i<size; i++){
			nrulein[i] = (int) nrule[i];
		}
		if(jo!= null)
		{
			jo.Call("setRules",nrulein);
		}
		else
		{
			Debug.LogError("Null");
		}
	}
}
