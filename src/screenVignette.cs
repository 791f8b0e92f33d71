/*
 * Covers the whole screen with texVignette on every GUI pass, tinted black, with alphaChannel as
 * its opacity.
 */
using UnityEngine;

public class screenVignette : MonoBehaviour
{
    public Texture texVignette;
    public float alphaChannel;

    void OnGUI ()
    {
        GUI.color = new UnityEngine.Color(0,0,0, alphaChannel);
        GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), texVignette);
    }
}
