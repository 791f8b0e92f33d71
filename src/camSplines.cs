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
		// From the camera toward the target position, moved in world space since LookAt turns the
		// camera.
		Vector3 diffdir = -diff;
		float step = camMoveSpeed * Time.deltaTime;
		transform.Translate(diffdir.normalized * step, Space.World);
		Debug.Log ("Current Heading " + i);

		if(timer > 3.5){
			camShake = true;
		}

	}
}
