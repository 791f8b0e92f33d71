/*
 * Holds the shared static scrollSpeed of 0.5; Start and Update do nothing.
 */
using UnityEngine;

public class sessionManager : MonoBehaviour
{
    public static float scrollSpeed = 0.5f;

    void Start()
    {

    }

    void Update()
    {

    }
}
