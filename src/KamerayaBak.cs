using UnityEngine;

[System.Serializable]
public class KamerayaBak : MonoBehaviour
{
	public Camera Kamera;

	public Transform KametaT;

	public void Start()
	{
		Kamera = Camera.main;
		Transform val = Kamera.transform;
		transform.LookAt(val);
		transform.Rotate(0f, 180f, 0f);
	}

	public void Main()
	{
	}
}
