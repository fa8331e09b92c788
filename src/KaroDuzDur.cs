/*
 * Zeroes the object's local rotation once, when it starts.
 */
using UnityEngine;

[System.Serializable]
public class KaroDuzDur : MonoBehaviour
{
	public void Start()
	{
		transform.localEulerAngles = new Vector3(0f, 0f, 0f);
	}

	public void Main()
	{
	}
}
