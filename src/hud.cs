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
	}

	void Update ()
	{
		timer += Time.deltaTime;

		if(moveNeedle)
		{
			// The lerp factor is deltaTime * rotationSpeed, so it depends on frame time. At 60 fps
			// with speed 4, that is about 0.067 of the way from startAngle to endingAt.
			float rotation = Mathf.LerpAngle(startAngle, endingAt, Time.deltaTime * rotationSpeed);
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
