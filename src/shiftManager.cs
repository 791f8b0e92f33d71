using UnityEngine;

public class shiftManager : MonoBehaviour
{
	private float timer;
	private bool shiftPress;

	void OnGUI ()
	{
		Color defColor = Color.white;
		GUI.contentColor = defColor;
		// OnGUI can run several times per frame, so the timer advances only in the one Repaint of
		// each frame.
		if(Event.current.type == EventType.Repaint)
		{
			timer += Time.deltaTime;
		}

		// The later checks draw over the same rect, so the last passed threshold sets the colour:
		// green after 2, yellow after 5, red after 8.
		if(timer > 2.0f)
		{
			GUI.contentColor = Color.green;
			GUI.Label(new Rect(100,100,100,45), "Shift UP");
		}
		if(timer > 5.0f)
		{
			GUI.contentColor = Color.yellow;
			GUI.Label(new Rect(100,100,100,45), "Shift UP");
		}
		if(timer > 8.0f)
		{
			GUI.contentColor = Color.red;
			GUI.Label(new Rect(100,100,100,45), "Shift UP");
		}

		GUI.contentColor = Color.white;

		if(GUI.Button(new Rect(200,100,100,45), "Shift"))
		{
			shiftPress = true;
		}

		if(shiftPress)
		{
			// The pressed flag is never cleared, so after 4 seconds "Too late" shows for any
			// press.
			if(timer > 4.0f)
			{
				GUI.Label(new Rect(200,90,100,45), "Too late");
			}

		}
	}
}
