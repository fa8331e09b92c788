/*
 * Only when created within the first 0.3 seconds, places 20 prefab copies stepping by (20, 0,
 * -10), the last at position plus (400, 0, -200), then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class kupYap : MonoBehaviour {
	public int i;
	public Transform prefab;
	public Vector3 eskiYer;
	public Vector3 povor;
	public kupYap() {
		i = 0;
	}
	
	public virtual void Start () {
		povor = new Vector3(20, 0, -10);
		eskiYer = transform.position;
		if ( Time.time < 0.3f ) {
			for(int i = 0; i < 20; i++)
			{
				eskiYer += povor;
				Instantiate( prefab, eskiYer, Quaternion.identity );
			}
			Destroy( gameObject );
		}
	}
	
	public virtual void Main () {
	}
}
