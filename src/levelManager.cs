/*
 * Moves this object every frame by speed times direction. When isOnLoop is set, its rendered
 * children form an endless strip: the leftmost one, once left of the camera and off-screen, is
 * moved to just after the rightmost one. Start must build the sorted list before Update reads it.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class levelManager : MonoBehaviour
{
    public bool isOnLoop;
    public Vector3 speed = new Vector3(2,2,2);
    public Vector3 direction = new Vector3(-1f, 0, 0);
    private List<Transform> background;

    void Start()
    {
        if(isOnLoop)
        {
            background = new List<Transform>();

            for(int i = 0; i < transform.childCount; i++)
            {
                Transform child = transform.GetChild(i);

                if(child.renderer != null)
                {
                    background.Add(child);
                }
            }
            // Sorting by x makes the front of the list the leftmost piece.
            background = background.OrderBy( t => t.position.x ).ToList();
        }

    }
	
    void Update()
    {
        // Component-wise product, so the defaults (2,2,2) and (-1,0,0) give (-2,0,0), which is
        // then scaled by deltaTime to units per second.
        Vector3 movement = new Vector3(speed.x * direction.x, speed.y * direction.y, speed.z * direction.z);

        movement *= Time.deltaTime;
        transform.Translate(movement);

        if(isOnLoop)
        {
            Transform first = background.FirstOrDefault();

            if(first.renderer != null)
            {
                if(first.position.x < Camera.main.transform.position.x)
                {
                    if(!first.renderer.isVisible)
                    {
                        Transform last = background.LastOrDefault();
                        Vector3 lastPos = last.transform.position, size = last.renderer.bounds.max - last.renderer.bounds.min;

                        // For example, a last piece at x 10 that is 5 wide puts first at x 15.
                        // Moving it to the end of the list keeps the list ordered by x.
                        first.position = new Vector3(lastPos.x + size.x, first.position.y, first.position.z);

                        background.Remove(first);
                        background.Add(first);
                    }
                }
            }
        }
    }
}
