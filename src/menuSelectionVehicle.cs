using UnityEngine;

/// <summary>
/// Car selection. Prev and Next replace the shown car instance, and Go stores the choice and loads
/// a race scene based on the track selection.
/// </summary>
public class menuSelectionVehicle : MonoBehaviour {
	
	
	//back and next buttons starting points
	public float btnBackX;
	public float btnBackY;
	public float btnBackHeight;
	public float btnBackWidth;
	
	//the offset for the next button
	public float btnNextXoffset;
	
	//the y offset for both play and back buttons
	public float btnPlayYoffset;
	
	//the x offset for the play button
	public float btnPlayXoffset;
	
	//the x offset for the previous menu button if there 
	public float btnPrevMenuXoffset;
	
	//skin and the styles here
	public GUISkin uiSkin;
	public GUIStyle prev;
	public GUIStyle next;
	public GUIStyle go;
	public GUIStyle back;
	
	
	//shall we spawn cars?
	public bool spawnCar = true;
	
	//list of the car game objects, used this in order to create a vehicle selection menu in option view
	//during editor, drag prefabs under car list array in the hieararchy here.
	public GameObject[] carList;
	
	//temporary car game object to hold each spawn
	public GameObject tempObj;
	
	//current car count
	public int currentCarCount;
	
	//reference to the next and previous menu and some sound effects
	public GameObject menuLevel;
	private menuSelectionLvl levelIndex;
	public GameObject previousMenu;
	public AudioClip audioBtnPress;
	
	//loading screen thingy, nothing else is visible so no have to manage other components unless you want to execute something
	public GameObject loadingScreen;
	
	//the flash effect loading screen
	public GameObject loadingScreenAnim;
	
	//this index are integers, please follow the list as it is the order you will insert in
	public int[] levelIndexArray;
	
	
	// Use this for initialization
	void Start () {
		//get the value of the selectio
		levelIndex = menuLevel.GetComponent<menuSelectionLvl>();
		
		//spawn the first selection
		tempObj = (GameObject)Instantiate(carList[currentCarCount].gameObject, transform.position, transform.rotation);
		
		
		Debug.Log(""+ carList.Length);
	}
	
	
	void OnGUI (){
		//the views are based on 800x480, these two lines get the new resolutions and store it as a floating point value
		float horizontalScale = Screen.width / 800f;
		float verticalScale = Screen.height / 400f;
		
		GUI.matrix = Matrix4x4.TRS(new Vector3 (0,0,0), Quaternion.identity, new Vector3 (horizontalScale, verticalScale, 1)); // apply the GUI matrix, which scales the GUI accordingly
		
		// call the gui skin
		GUI.skin=uiSkin;
		
		//the prev button
		if (GUI.Button(new Rect(btnBackX,btnBackY,btnBackWidth,btnBackHeight),string.Empty,prev))
		{
			audio.PlayOneShot( audioBtnPress );	
			spawnCar = true;
			// At the first car Prev spawns nothing, so the index never drops below 0.
			if (currentCarCount == 0)
			{
				spawnCar = false;
				currentCarCount = 0;
				
			}
			
			if (spawnCar == true)
			{
				currentCarCount -= 1;
				// The old instance is destroyed first, so only one car stands at the spawn point.
				Destroy (tempObj);
		    	tempObj = (GameObject)Instantiate(carList[currentCarCount].gameObject, transform.position, transform.rotation);
			}
			
			Debug.Log("" + currentCarCount);
		}
		
		
		//the next button
		if (GUI.Button(new Rect(btnBackX + btnNextXoffset,btnBackY,btnBackWidth,btnBackHeight),string.Empty,next))
		{
			audio.PlayOneShot( audioBtnPress );
			spawnCar = true;
			// At the last car Next spawns nothing, so the index stays at or below carList.Length -
			// 1.
			if (currentCarCount == carList.Length - 1)
			{
				spawnCar = false;
				currentCarCount = carList.Length - 1;
				
			}
			
			if (spawnCar == true)
			{
				currentCarCount += 1;
				Destroy (tempObj);
		    	tempObj = (GameObject)Instantiate(carList[currentCarCount].gameObject, transform.position, transform.rotation);
			}
			Debug.Log("" + currentCarCount);
		}
		
		if (GUI.Button (new Rect(btnBackX,btnBackY + btnPlayYoffset, btnBackWidth, btnBackHeight), string.Empty, back))
		{
			audio.PlayOneShot( audioBtnPress );
			Invoke ("loadPreviousMenu", 0.1f);
		}
		
		if (GUI.Button(new Rect(btnBackX + btnPlayXoffset,btnBackY + btnPlayYoffset,btnBackWidth,btnBackHeight),string.Empty,go))
		{
			audio.PlayOneShot( audioBtnPress );
			// Stores the chosen index into carList under the "selectedCarPlayer" key.
			PlayerPrefs.SetInt ("selectedCarPlayer", currentCarCount);
			loadingScreen.gameObject.SetActive(true);
			loadingScreenAnim.gameObject.SetActive(true);
			// The 0.5 second delay gives both loading screens time to appear before the scene
			// loads.
			Invoke ("loadScene", 0.5f);
		}
	}
	
	void loadScene (){
		// levelNum 0 or 1 loads levelIndexArray[0], prevNum 2 loads [1] and prevNum 3 loads [2].
		// The array therefore needs at least three entries.
		if (menuLevel.GetComponent<menuSelectionLvl>().levelNum == 0 || menuLevel.GetComponent<menuSelectionLvl>().levelNum == 1)	
		{
			Application.LoadLevel(levelIndexArray[0]);
		}
		
		if (menuLevel.GetComponent<menuSelectionLvl>().prevNum == 2)
		{
			Application.LoadLevel (levelIndexArray[1]);
		}
		if (menuLevel.GetComponent<menuSelectionLvl>().prevNum == 3)
		{
			Application.LoadLevel (levelIndexArray[2]);
		}
	}
	void loadPreviousMenu (){
		// Hides the parent object, not just this one, so the whole car selection view goes away.
		transform.parent.gameObject.SetActive (false);
		previousMenu.gameObject.SetActive (true);
	}
}
