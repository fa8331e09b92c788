using UnityEngine;

public class YapiBittiBendeDagilayim : MonoBehaviour {

	// Update is called once per frame
	public void Update () {
		transform.DetachChildren ();
		DestroyObject (gameObject);
	}
}
