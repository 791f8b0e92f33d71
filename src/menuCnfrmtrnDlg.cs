/*
 * Draws a quit confirmation with two buttons on the GUI scaled from 800 by 400: yes quits the
 * application, and no hides this dialog.
 */
using UnityEngine;

public class menuCnfrmtrnDlg : MonoBehaviour {
	public float btnX, btnY, btnXoffset;
	public float btnWidth, btnHeight;
	public GUIStyle yes, no;
	void OnGUI(){
		float resX = Screen.width / 800.0f;
		float resY = Screen.height / 400.0f;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0,0,0),Quaternion.identity,new Vector3(resX,resY,1));

		if(GUI.Button(new Rect(btnX,btnY,btnWidth,btnHeight),string.Empty,yes)){
			// Application.Quit has no effect inside the editor.
			Application.Quit();
		}
		if(GUI.Button(new Rect(btnX + btnXoffset,btnY,btnWidth,btnHeight),string.Empty,no)){
			gameObject.SetActive(false);
		}
		GUI.skin = null;
	}
}
