/*
 * Once at start, faces the main camera, then turns 180 degrees about its own up axis.
 */
using UnityEngine;

[System.Serializable]
public class KamerayaBak : MonoBehaviour
{
	public Camera Kamera;

	public Transform KametaT;

	public void Start()
	{
		Kamera = Camera.main;
		transform.LookAt(Kamera.transform);
		transform.Rotate(0f, 180f, 0f);
	}

	public void Main()
	{
	}
}
