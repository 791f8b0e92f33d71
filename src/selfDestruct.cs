/*
 * Destroys its game object three seconds after its first Update.
 */
using UnityEngine;

public class selfDestruct : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        Destroy(gameObject, 3);
    }
}
