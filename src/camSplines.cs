using UnityEngine;

public class camSplines : MonoBehaviour {

	public Transform[] camPositions;
	int i;
	public Transform targetObj;
	float timer;
	public Transform targetPosition;
	public float camMoveSpeed = 1f;
	public static bool camShake = true;

	void FixedUpdate () {
		// Cleared every step and set again only after 3.5 s, so readers see true only from then
		// on.
		camShake = false;
		timer += Time.deltaTime;
		transform.LookAt (targetObj);
		Vector3 currentPosition = transform.position;
		Vector3 diff = currentPosition -targetPosition.position;
		// This reduces to the negated target position; the camera's own position cancels out.
		Vector3 diffdir = diff - currentPosition;
		float step = camMoveSpeed * Time.deltaTime;
		transform.Translate(diffdir.normalized * step);
		Debug.Log ("Current Heading " + i);

		if(timer > 3.5){
			camShake = true;
		}

	}
}
