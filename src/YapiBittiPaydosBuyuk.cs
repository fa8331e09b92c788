using UnityEngine;

public class YapiBittiPaydosBuyuk : MonoBehaviour {

	

	// Update is called once per frame
	public void Update () {
		
		if(Input.GetKey(KeyCode.Space))
		
		Destroy (gameObject);
				
		
		
	}
}
