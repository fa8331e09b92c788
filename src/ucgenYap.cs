/*
 * Only when started within two seconds of launch, fans out 181 prefab copies at 2-degree steps
 * around the local right axis, destroys the first copy, then removes itself.
 */
using UnityEngine;

[System.Serializable]
public class ucgenYap: MonoBehaviour {
	public GameObject prefab;
	public Vector3 eskiYer;
	public Vector3 povor;
	public object eskiYon;
	public object molor;
	public object u1;
	
	public void Start () {
        if(Time.time<2)
        {
	      for(int a =0; a < 181; a++) 
	        {
		        transform.Rotate(Vector3.right,2);
		        eskiYon = transform.rotation;
		        u1 = Instantiate( prefab , transform.position ,(Quaternion)eskiYon );
		        if(a==0) Destroy(u1 as Object);
	        }   
		 Destroy(gameObject); 
       }
		 
	}
		
    
}
