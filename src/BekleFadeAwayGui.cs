/*
 * After two seconds of play, lowers the GUI texture's alpha by 0.001 per frame, then destroys the
 * object below 0.01.
 */
using UnityEngine;

[System.Serializable]
public class BekleFadeAwayGui : MonoBehaviour {
	public int zaman = 4;
	
	public void Start() {
	}
	
	public void Update() {
		if ((Time.time > 2)) {
			Color renk = guiTexture.color;
			renk.a = guiTexture.color.a - 0.001f;
			guiTexture.color = renk;
			if ((guiTexture.color.a < 0.01f)) {
				Destroy(gameObject);
			}
		}
	}
	
	public void Main() {
	}
}
