using UnityEngine;

public class AIbot : MonoBehaviour {

	public float timer;
	public float intTimer;
	public int shift;
	public float speed = 0.01f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate (){
		timer += Time.deltaTime;
		// Each equality holds on every fixed step of that whole second, so the shift count makes
		// each step happen once.
		intTimer = (int)timer;
		// speed is a per-step distance and is not scaled by time.
		transform.Translate(Vector3.forward * speed);

		if(intTimer == 6 && shift == 0){
			shift++;
			speed += 0.0004f;
			Debug.Log (speed);
		}
		if(intTimer == 9 && shift == 1){
			shift++;
			speed += 0.0002f;
			Debug.Log (speed);
		}
		if(intTimer == 12 && shift == 2){
			shift++;
			speed += 0.00015f;
			Debug.Log (speed);
		}
		if(intTimer == 15 && shift == 3){
			shift++;
			speed += 0.00015f;
			Debug.Log (speed);
		}

	}

	void OnGUI(){
		GUI.Label(new Rect(400,80,100,35), "Opponent");
		GUI.Label(new Rect(400,100,100,35), "Shift " + shift);
		GUI.Label(new Rect(400,120,100,35), "Timer " + timer);
	}
}
