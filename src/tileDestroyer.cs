/*
 * Every 2 seconds, sets levelGenerator.tileSpawn to request a new tile. Destroys itself 3 seconds
 * after its first Update.
 */
using UnityEngine;

public class tileDestroyer : MonoBehaviour
{
    private float timer;
    
	void Update ()
    {
        timer += Time.deltaTime;

        if(timer > 2)
        {
            levelGenerator.tileSpawn = true;
            timer = 0;
        }

        Destroy(gameObject, 3);
	}
}
