/*
 * Counts countDown down and shows its truncated value, so 3.7 shows as 3. At 1 or below, timeScale
 * 0 freezes the game, and the count stops with it.
 */
using UnityEngine;

public class timer : MonoBehaviour
{
    public float countDown = 10f;
    private int counter;

    void Update()
    {
        countDown -= Time.deltaTime;
        counter = (int)countDown;

        if(countDown <= 1f)
        {
            Time.timeScale = 0;
        }
    }

    void OnGUI ()
    {
        GUI.Label( new Rect(100,300,100,40), "Timer " + counter );
    }
}
