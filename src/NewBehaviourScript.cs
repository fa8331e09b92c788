/*
 * Behaviour whose Update and Main are empty, so attaching it has no effect.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour
{
	public void Update ()
	{
	}

	public void Main ()
	{
	}
}
