/*
 * Adds up elapsed time, and once it passes activateAt, rotates the object by (x, y, z) times speed
 * on every frame.
 */
using UnityEngine;

public class scriptEnableFW : MonoBehaviour 
{
    public float activateAt;
    public float activateTimer;
    public float speed;
    public float x, y, z;
    
    void Update()
    {
        activateTimer += Time.deltaTime;

        if(activateTimer > activateAt)
        {
            transform.Rotate(new Vector3(x,y,z) * speed);
        }
    }
}
