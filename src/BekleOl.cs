/*
 * Waits zaman seconds after Start, then destroys its own game object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class BekleOl : MonoBehaviour {
	public int zaman = 2;
	
	public IEnumerator Start() {
		yield return new WaitForSeconds(zaman);
		Destroy(gameObject);
	}
	
	public void Main() {
	}
}
