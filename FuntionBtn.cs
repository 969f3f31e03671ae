/*
 * Turns kBtn to face the main camera on every frame, whenever one exists.
 */
using UnityEngine;

public class FuntionBtn : MonoBehaviour
{
	public GameObject kCamera;
	public GameObject kBtn;

	void Start ()
	{
	}

	void Update ()
	{
		if (Camera.main != null)
		{
			kBtn.transform.LookAt (Camera.main.transform);
		}
	}
}
