/*
 * Once at start, faces the main camera, then tilts 90 degrees about its own x axis.
 */
using UnityEngine;

[System.Serializable]
public class KamerayaBakGravity : MonoBehaviour
{
	public Camera Kamera;

	public Transform KametaT;

	public void Start()
	{
		Kamera = Camera.main;
		transform.LookAt(Kamera.transform);
		transform.Rotate(90f, 0f, 0f);
	}

	public void Main()
	{
	}
}
