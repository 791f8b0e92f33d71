using UnityEngine;

public class textureScroll : MonoBehaviour
{
    public float texOffSetX;
    public float texOffSetY;
    public float texScrollSpeed;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // The offset grows without bound. A wrapping texture repeats, so only the fraction matters
        // visually.
        texOffSetY += Time.deltaTime * texScrollSpeed;

        // Accessing material creates a per-renderer material instance.
        renderer.material.SetTextureOffset("_MainTex", new Vector2(0, texOffSetY));
	}
}
