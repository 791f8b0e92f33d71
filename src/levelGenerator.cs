/*
 * Whenever the static tileSpawn flag is set, spawns one tileBlock 10 units along x from this
 * object, then clears the flag.
 */
using UnityEngine;

public class levelGenerator : MonoBehaviour
{
    /// <summary>
    /// Static, so tileDestroyer can set it to request one more tile. It starts true, so a tile
    /// appears on the first frame.
    /// </summary>
    public static bool tileSpawn = true;
    public Transform tileBlock;
    
    void Update()
    {
        if(tileSpawn == true)
        {
            Instantiate(tileBlock.gameObject, transform.position + new Vector3(10,0,0), transform.rotation);
            tileSpawn = false;
        }
    }
}
