using UnityEngine;

public class camShake : MonoBehaviour {

	public float shakeIntensity;
	public float shakeRadius = 0.3f;

	void FixedUpdate () {
		float x = Random.Range(shakeRadius,-1 * shakeRadius);
		float y = Random.Range(shakeRadius, -1 * shakeRadius);
		// Offsets are added to the current position, so the drift accumulates instead of returning
		// to rest.
		transform.position += new Vector3(x,y,0) * shakeIntensity;
	}
}
