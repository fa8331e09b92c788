/*
 * While Fire1 is held, spawns fze at the local point (2,1,5) in this object's rotation, at most
 * once per doldurmaSuresi seconds. With the default of 1, holding the button fires about once a
 * second.
 */
using UnityEngine;

public class fzeat : MonoBehaviour {

public GameObject fze;



public Vector3 eskiYer;

public Vector3 polor;
public int doldurmaSuresi = 1;
public float zaman1 = 0;
public void Update () {
	
	if(Input.GetButton("Fire1") && Time.time - zaman1  > doldurmaSuresi )
	{
	zaman1 = Time.time ;
	polor = transform.TransformPoint(new Vector3(2, 1, 5));
	Instantiate (fze, polor, transform.rotation);
	}

	
}
}
