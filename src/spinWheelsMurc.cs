/*
 * Rotates the object every frame by (x, y, z) degrees times speed.
 */
using UnityEngine;

public class spinWheelsMurc : MonoBehaviour
{
    public float x,y,z;
    public float speed = 0.3f;

    void Update()
    {
        transform.Rotate(new Vector3(x,y,z) * speed);
    }
}
