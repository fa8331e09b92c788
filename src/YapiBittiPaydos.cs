using UnityEngine;

public class YapiBittiPaydos : MonoBehaviour {

	public GameObject yenisi;

	// Update is called once per frame
	public void Update () {
		
		if(Input.GetKey(KeyCode.Space))
		{
		Instantiate (yenisi, transform.position, transform.rotation);
		Destroy (gameObject);
		}
				
		
		
	}
}
