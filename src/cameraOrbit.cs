/*
 * Stores this object's screen position, as seen by the main camera, in clickPos whenever it is
 * clicked.
 */
using UnityEngine;

public class cameraOrbit : MonoBehaviour {

	public Vector3 clickPos;
	void OnMouseDown(){
		clickPos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
	}

	void Start () {
	
	}

	void Update () {
	
	
	}
}
