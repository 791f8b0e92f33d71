using UnityEngine;

/// <summary>
/// Help screen with three rows of text and pictures, plus a back button that returns to the options
/// menu.
/// </summary>
public class menuHelp : MonoBehaviour {
	
	
	//button dimentions as floats
	public float btnX;
	public float btnY;
	public float btnWidth;
	public float btnHeight;
	
	//import audio and object references here
	public AudioClip btnPressBeep;
	public GameObject optionMenu;
	public GUISkin uiSkin;
	
	//help menu things here, please don't make one horizontal line of text.
	
	public GUIStyle instructionsStyle;
	public Vector2 textXY;
	public Vector2 textDimensions;
	public float textOffsetY;
	public float textureOffsetY;
	public string text1;
	public string text2;
	public string text3;
	
	public Vector2 textureXY;
	public Vector2 textureDimensions;
	/// <summary>
	/// At least three textures are needed, because indexes 0 to 2 are drawn every frame.
	/// </summary>
	public Texture2D[] textures;
	
	//button style here
	public GUIStyle backbtn;
	
	
	// Use this for initialization
	void Start () {
		// Starts hidden until the options menu activates it.
		transform.gameObject.SetActive (false);
	}
	
	
	void OnGUI (){
		//the views are based on 800x480, these two lines get the new resolutions and store it as a floating point value
		float horizontalScale = Screen.width / 800f;
		// Layout is in an 800 by 400 space, so a 1600x800 screen gives a scale of 2 on both axes.
		float verticalScale = Screen.height / 400f;
		GUI.matrix = Matrix4x4.TRS(new Vector3 (0,0,0), Quaternion.identity, new Vector3 (horizontalScale, verticalScale, 1)); // apply the GUI matrix, which scales the GUI accordingly
		
		//help menu instructions
		GUI.Label (new Rect(textXY.x,textXY.y, textDimensions.x, textDimensions.y), text1, instructionsStyle);
		
		//texture for the first sentence
		GUI.DrawTexture(new Rect(textureXY.x,textureXY.y,textureDimensions.x,textureDimensions.y),textures[0]);
		
		//help menu instructions
		GUI.Label (new Rect(textXY.x,textXY.y + textOffsetY, textDimensions.x, textDimensions.y), text2, instructionsStyle);
		
		//texture for the 2nd sentence
		GUI.DrawTexture(new Rect(textureXY.x,textureXY.y + textureOffsetY,textureDimensions.x,textureDimensions.y),textures[1]);
		
		//help menu instructions
		GUI.Label (new Rect(textXY.x,textXY.y + 2f * textOffsetY, textDimensions.x, textDimensions.y), text3, instructionsStyle);
		
		//texture for teh 3rd one
		GUI.DrawTexture(new Rect(textureXY.x,textureXY.y + 2f * textureOffsetY, textureDimensions.x,textureDimensions.y),textures[2]);
		
		
		// call the gui skin
		GUI.skin=uiSkin;
		
		//the button to go back to options menu
		if (GUI.Button(new Rect (btnX,btnY,btnWidth,btnHeight), string.Empty, backbtn)) {
			// The delay lets the beep start before this object is deactivated, which would stop
			// its audio source.
			audio.PlayOneShot( btnPressBeep );
			Invoke ("loadOptionsMenu", 0.12f);
		}
	}
		
	void loadOptionsMenu (){
		transform.gameObject.SetActive (false);
		optionMenu.SetActive (true);
	}
}
