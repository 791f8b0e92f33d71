using UnityEngine;

/// <summary>
/// Race display showing the score, the gear and shift buttons whose reward depends on time since
/// the last shift.
/// </summary>
public class guiIngame : MonoBehaviour {
	
	//beta
	public int shift;
	public Transform speedometerNeedle;
	public float speed = 0.001f;
	private float moveSpeed;
	private float timer;
	private int engineHeat;
	private int totalScore;
	private int shiftScore;
	
	//GUI Area GET YOUR SCREEN WIDTH/HEIGHT IN INSPECTOR AND CALCURALTE YOUR CONSTRAINTS
	public float areaHeight;
	public float areaWidth;
	public GUISkin uiSkin; // call the inspector gui skin
	
	//spacing between the labels
	public float spacing;
	public bool enableGearButton;
	
	
	// Use this for initialization
	void Start () {
		shift = 0;
		moveSpeed = speed * Time.deltaTime;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void FixedUpdate () {
		// The step is not scaled by time. At 50 steps per second, a speed of 0.01 moves 0.5 units
		// per second.
		transform.Translate (Vector3.forward * (speed));
		// Inside FixedUpdate, Time.deltaTime is the fixed step, so timer counts seconds.
		timer += Time.deltaTime;
	}
	void OnGUI () {
		
		//get your widths and heights here
		float x = Screen.width*(0.5f) - areaWidth*(0.5f);
		float y = Screen.height*(0.5f) - areaHeight*(0.5f);
		
		
		
		//call in the GUI skin for anything in area.
		GUI.skin=uiSkin;
		
		//Starts the GUI Area, you can put the actual button dimensions here as width and Height, top left corner is 0,0.
		GUILayout.BeginArea(new Rect(x,y,areaWidth,areaHeight));
		GUILayout.BeginHorizontal();
		
		//score before car moves distance isn't updated.
		GUI.Label(new Rect(100,50,100,35), "Total Score " + totalScore);
		
		GUILayout.Space(spacing);
		
		//this is the shift, only takes in one prefab for now.
		GUILayout.Label ("Shift " + shift);
		
		//this 'if' statements check if time spend is between these values.
		if (timer > 2 && timer < 10) {
			
			//shifting is only possible below a shift of 5
			if (shift < 5) {
				
				//starts the timer
				if (timer > 2 && timer <= 4) {
					
					//per shift I'm changing color here and there to act as a warning of engine heat
					enableGearButton = true;
					// Each band draws its own button: green 2–4 s, yellow 4–6 s, red 6–8 s. A press
					// scores 50, 30 or 0 by band.
					GUI.contentColor = Color.green;
					
					//shifting here gives the most points and makes the speed faster
					if(enableGearButton == true && GUILayout.Button ("Shift UP")) {
					shift += 1;
						speed += 0.01f;
						Debug.Log("Speed "+speed);
						// Resetting the timer leaves the window, so the next shift needs another 2
						// seconds.
						timer = 0;
						
						sessionManager.scrollSpeed += 0.5f;
					
						
						//this is where you get a score for this shift, scores will be added per shift
						shiftScore = 50;
						totalScore += shiftScore;
						//update the shift score
						GUI.Label(new Rect(200,100,100,35), "Score: " + shiftScore);
					}
				}
				//second time after 4, fewer points
				if (timer > 4 && timer <= 6) {
					//per shift I'm changing color here and there to act as a warning of engine heat
					enableGearButton = false;
					GUI.contentColor = Color.yellow;
					if (GUILayout.Button ("Shift UP")) {
					shift += 1;
						speed += 0.01f;
						Debug.Log("Speed "+speed);
						timer = 0;
						
						sessionManager.scrollSpeed += 0.5f;
						
						//this is where you get a score for this shift, scores will be added per shift
						shiftScore = 30;
						totalScore += shiftScore;
						//update the shift score
						GUI.Label(new Rect(200,100,100,35), "Score: " + shiftScore);
					
					}
				}
				//third time, no points
				if (timer > 6 && timer <= 8) {
					
					//the color equals red
					
					GUI.contentColor = Color.red;
					if (GUILayout.Button ("Shift UP")) {
					shift += 1;
						speed += 0.01f;
						Debug.Log("Speed "+speed);
						timer = 0;
						
						sessionManager.scrollSpeed += 0.5f;
				}
					}
				//lose, the car stops
				if (timer > 8) {
					
					// Past 8 s the car stops. With a deltaTime of 0.02, scrollSpeed becomes
					// Lerp(0.5, 0.1, 0.02) = 0.492.
					speed = 0;
					Debug.Log("Speed "+speed);
					timer = 0;
					
					sessionManager.scrollSpeed = Mathf.Lerp(0.5f, 0.1f, Time.deltaTime);
				}
			}
			//end shift 5 statements
			
		}
		//timer if player doesn't shifts this is for the engine heat
		else {
			// OnGUI runs once per GUI event, so the heat rises only in the one Repaint of each frame.
			if(Event.current.type == EventType.Repaint) {
				engineHeat += 1;
			}
			GUI.Label(new Rect(100,100,100,35), "Engine Heat" + engineHeat);
		}
		
		//ends the horizontal layout above
		GUILayout.EndHorizontal();
		
		//Ends the GUIArea
		GUILayout.EndArea();
	}
}
