/*
 * Component whose Start and Update methods are both empty.
 */
using UnityEngine;

public class hudMain : MonoBehaviour
{
	void Start ()
	{

	}

	void Update ()
	{

	}
}
