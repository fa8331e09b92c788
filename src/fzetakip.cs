using UnityEngine;

public class fzetakip : MonoBehaviour
{
	public float speed = 60.0f;
	public Transform target;
	public object x;
	public object y;
	public int m = 0;
	public object xt;
	public int yon = 1;
	public int donence = 0;
	
	public void Update ()
	{
		
		transform.LookAt(target);
		xt = transform.position.x;
		
		if(donence == 1 ) 
		{
		 if((Time.time + Time.deltaTime / 2) % 1 < Time.deltaTime)
			{
				yon = yon * -1;
			}
		}
		
		float yaw =  0; //Is the change in x for the object
		float pitch = 0; //is the change in y for the object
		float speed1 =  Time.deltaTime * speed *  yon; //Is the change in z for the object

		//Next the change is all put together as a vector direction and the
		//space to translate from is set to self so it flies directionally.
		transform.Translate(yaw, pitch, speed1);
	}
}
