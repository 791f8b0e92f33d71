/*
 * Draws three equal-size buttons on every GUI pass: one at (btnX, btnY), one offsetX to its right
 * and one offsetY below it. Clicks on them have no effect.
 */
using UnityEngine;

public class guiTest : MonoBehaviour
{
    public float btnX;
    public float btnY;
    public float btnWidth;
    public float btnHeight;

    public float offsetX;
    public float offsetY;

    public Vector3 guiPosition;
    public Vector3 guiRotation;
    public Vector3 guiScale;

    void OnGUI()
    {
        float resX = Screen.width/800;
        float resY = Screen.height/400;
        GUI.Button(new Rect(btnX, btnY, btnWidth, btnHeight), "Button 1");
        GUI.Button(new Rect(btnX + offsetX, btnY, btnWidth, btnHeight), "Button 2");
        GUI.Button(new Rect(btnX, btnY + offsetY, btnWidth, btnHeight), "Button 3");
    }
}
