/*
 * Each frame lowers the material's alpha by 0.01 and destroys the object once alpha falls below
 * 0.01.
 */
using UnityEngine;

[System.Serializable]
public class BekleFadeAwayObject : MonoBehaviour {
	public void Update() {
		Color renk = renderer.material.color;
		renk.a = renderer.material.color.a - (10 * 0.001f);
		renderer.material.color = renk;
		if ((renderer.material.color.a < 0.01f)) {
			Destroy(gameObject);
		}
	}
	
	public void Main() {
	}
}
