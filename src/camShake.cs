using UnityEngine;

public class camShake : MonoBehaviour {

	public float shakeIntensity;
	public float shakeRadius = 0.3f;
	Vector3 restPosition;

	void Start () {
		restPosition = transform.position;
	}

	void FixedUpdate () {
		float x = Random.Range(shakeRadius,-1 * shakeRadius);
		float y = Random.Range(shakeRadius, -1 * shakeRadius);
		// Offsets are taken from the rest position, so the shake stays around it instead of drifting.
		transform.position = restPosition + new Vector3(x,y,0) * shakeIntensity;
	}
}
