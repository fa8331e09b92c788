/*
 * Only when started within two seconds of launch, places 180 prefab copies, each 2 degrees further
 * around the local right axis, for a full 360-degree turn, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class ucgenYapGuzel: MonoBehaviour {
	
	public Transform prefab;
	public Vector3 eskiYer;
	public Vector3 povor;
	public object eskiYon;
	public object molor;
	
	public void Start () {
        if(Time.time<2)
        {
	      for(int a =0; a < 180; a++) 
	        {
		        transform.Rotate(Vector3.right,2);
		        eskiYon = transform.rotation;
		        molor = Quaternion.Euler(new Vector3(0,30,0));
		        Instantiate( prefab , transform.position ,(Quaternion)eskiYon );
	        }   
		 Destroy(gameObject); 
        }
		
	}
    
}
