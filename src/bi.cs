/*
 * Behaviour whose Start and Main are empty, so attaching it has no effect.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class bi : MonoBehaviour
{
	public void Start ()
	{
	}

	public void Main ()
	{
	}
}
