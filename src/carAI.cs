using UnityEngine;

public class carAI : MonoBehaviour {

	int shift;
	public GameObject[] checkPoints;

	// Use this for initialization
	void Start () {
		// The gear counter restarts at zero each time this component starts.
		shift = 0;
	}

	void OnGUI(){
	}

	void FixedUpdate () {
	}
}
