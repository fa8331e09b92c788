/*
 * Moves the object forward along local z at speed units per second, while horizontal input shifts
 * it sideways at a third of that speed.
 */
using UnityEngine;

[System.Serializable]
public class move1dneme : MonoBehaviour {
	public float speed;
	public move1dneme() {
		speed = 5f;
	}
	
	public virtual void Update () {
		float translation = Input.GetAxis( "Horizontal" ) * Time.deltaTime * speed / 3;
		float translation2 = Time.deltaTime * speed;
		transform.Translate( translation, 0, translation2 );
	}
	
	public virtual void Main () {
	}
}
