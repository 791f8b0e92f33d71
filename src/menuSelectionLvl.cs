using UnityEngine;

/// <summary>
/// Track selection. Next glides this object to the next camToPosition entry, Go opens car selection
/// and Prev returns to the main camera.
/// </summary>
public class menuSelectionLvl : MonoBehaviour {
	
	//button dimentions as floats
	public float btnX;
	public float btnY;
	public float btnRaceX;
	public float btnRaceY;
	public float btnWidth;
	public float btnHeight;
	public float offsetX;
	public float offsetY;
	
	//button style here
	public GUISkin btnPrevSkin;
	public GUISkin btnNextSkin;
	public GUISkin btnGoSkin;
	public AudioClip audioBtnPress;
	
	public int prevNum;
	/// <summary>
	/// levelNum is the index of the next target. Reaching index 2 of 4 sets levelNum and prevNum to
	/// 3. Reaching index 3 sets prevNum to 4 and wraps levelNum to 0.
	/// </summary>
	public int levelNum;
	public GameObject camMain;
	public GameObject camSlctnCar;
	public GameObject loadScreen;
	
	//to store the 0-3 cam positions
	public Transform[] camToPosition;
	public Transform posOne;
	public float camSpeed;
	private Vector3 distance;
	
	//things to check
	private bool movePos;
	private bool enableGUIbuttons;
	private bool enableChild;
	
	// Use this for initialization
	void Start () {
		// Restores normal time in case the previous scene left it slowed.
		Time.timeScale = 1.0f;
		enableGUIbuttons = true;
		loadScreen.SetActive(false);
		camMain.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("" + levelNum);
		
		//this just loads the child gameobject that is already setup as inactive to load as true if going forward
		if (enableChild) {
			loadScreen.SetActive(true);
		}
		
		//move to position
		if (movePos && camToPosition.Length > levelNum) {
			distance = (camToPosition[levelNum].position) - transform.position;
			// Moves camSpeed units per second toward the target.
			transform.Translate(distance.normalized * (Time.deltaTime * camSpeed));
			// The move stops within 0.5 units of the target, because steps of fixed length rarely
			// land exactly on it.
			if (distance.magnitude < 0.5f) {
				movePos = false;
				levelNum++;
				prevNum = levelNum;
				if (levelNum == camToPosition.Length) {
					levelNum = 0;
				}
			}
		}
	}
	
	void OnGUI (){
		//the views are based on 800x480, these two lines get the new resolutions and store it as a floating point value
		float horizontalScale = Screen.width / 800f;
		float verticalScale = Screen.height / 400f;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3 (0,0,0), Quaternion.identity, new Vector3 (horizontalScale, verticalScale, 1)); // apply the GUI matrix, which scales the GUI accordingly
		
		if (enableGUIbuttons == true) {
			// call the gui skin
			GUI.skin=btnPrevSkin;
			if (GUI.Button(new Rect(btnX, btnY, btnWidth, btnHeight), string.Empty)) {
				audio.PlayOneShot( audioBtnPress );
				Invoke ("loadPrevMenu", 0.1f);
			}
			// The skin is cleared between buttons so each button uses only its own skin.
			GUI.skin=null;
			
			// call the gui skin
			GUI.skin=btnNextSkin;
			if (GUI.Button(new Rect(btnX + offsetX, btnY, btnWidth, btnHeight), string.Empty)) {
				audio.PlayOneShot( audioBtnPress );
				movePos = true;
			}
			GUI.skin=null;
			
			// call the gui skin
			GUI.skin=btnGoSkin;
			if (GUI.Button(new Rect(btnX + btnRaceX, btnY, btnWidth, btnHeight), string.Empty)) {
				audio.PlayOneShot( audioBtnPress );
				Invoke ("loadNextMenu", 0.1f);
			}
	
			GUI.skin=null;
		}
		
		
	}
	void loadPrevMenu (){
		gameObject.SetActive (false);
		camMain.gameObject.SetActive (true);
	}
	
	void loadNextMenu(){
		gameObject.SetActive (false);
		camSlctnCar.gameObject.SetActive (true);
	}
}
