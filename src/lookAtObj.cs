/*
 * Turns this object every frame so that it faces lookAtOBject.
 */
using UnityEngine;

public class lookAtObj : MonoBehaviour {
	public GameObject lookAtOBject;
	void Update () {
		transform.LookAt(lookAtOBject.transform);
	}
}
