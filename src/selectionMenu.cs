/*
 * Shows one car from items at this object's position, with Prev and Next buttons centered on
 * screen to step through them. currentCar is the index; tempObj holds the one spawned instance,
 * which each step destroys before spawning its replacement. Start needs items to hold more than
 * currentCar entries.
 */
using UnityEngine;

public class selectionMenu : MonoBehaviour
{
    public float areaWidth, areaHeight;
    public float spacing;
    public GameObject[] items;
    /// <summary>
    /// The default of 2 makes the third entry the first car shown.
    /// </summary>
    public int currentCar = 2;
    private GameObject obj;
    private GameObject tempObj;

    void Start()
    {
        tempObj = (GameObject)Instantiate(items[currentCar].gameObject, transform.position, transform.rotation);
    }

    void Update()
    {
        obj = items[currentCar].gameObject;
    }

    void OnGUI()
    {
        // Centers the area: an 800-wide screen with a 200-wide area gives x = 300.
        float x = Screen.width * 0.5f - areaWidth * 0.5f;
        float y = Screen.height * 0.5f - areaHeight * 0.5f;
        GUILayout.BeginArea(new Rect(x, y, areaWidth, areaHeight));
        GUILayout.BeginHorizontal();

        if(GUILayout.Button("Prev"))
        {
            int lowerBound = items.GetLowerBound(0);
            Debug.Log(string.Empty + lowerBound);

            // Prev only steps down while the index is above the lower bound, which is 0.
            if(currentCar > lowerBound)
            {
                currentCar--;
                //DELETES CURRENT CAR, the instance shown, and keeps the new one
                Destroy(tempObj);
                tempObj = (GameObject)Instantiate(items[currentCar].gameObject, transform.position, transform.rotation);
            }
        }

        GUILayout.Space(spacing);

        if(GUILayout.Button("Next"))
        {
            int arrayLength = items.GetLength(0);
            Debug.Log(string.Empty + arrayLength);
            // Next stops at the last index: with 5 items, index 4 is the highest reachable.
            if(currentCar < arrayLength - 1)
            {
                if(items.Length == 0)
                {
                    arrayLength = 0;
                }
                // The instance shown is removed before the new one spawns.
                Destroy(tempObj);
                    currentCar++;
                    tempObj =  (GameObject)Instantiate(items[currentCar].gameObject, transform.position, transform.rotation);
            }
        }
        GUILayout.EndHorizontal();
        GUILayout.EndArea();
    }
}
