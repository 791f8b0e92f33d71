using UnityEngine;

public class hud : MonoBehaviour
{
	public float startAngle;
	public float endingAt;
	public float timer;
	public float rotationSpeed = 4.0f;
	public Transform cameraDir;
	public bool moveNeedle = true;

	void Start ()
	{
		endingAt = 120.0f;
		transform.eulerAngles = new Vector3(0, 0, startAngle);
	}

	void Update ()
	{
		timer += Time.deltaTime;

		if(moveNeedle)
		{
			// Eases from the needle's angle, startAngle at first, by deltaTime * rotationSpeed of the
			// way toward endingAt each frame.
			float rotation = Mathf.LerpAngle(transform.eulerAngles.z, endingAt, Time.deltaTime * rotationSpeed);
			// The target falls by 0.36 degrees per second at speed 4. From 120 to -52 that takes
			// about 478 seconds.
			endingAt -= Time.deltaTime * 0.09f * rotationSpeed;
			transform.eulerAngles = new Vector3(0, 0, rotation);
		}

		// Once the target reaches -52 the needle stops updating and keeps its last angle.
		if(endingAt <= -52.0f)
		{
			moveNeedle = false;
		}
	}

	void OnGUI ()
	{
	
	}
}
