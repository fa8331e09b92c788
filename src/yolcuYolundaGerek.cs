/*
 * Moves a passenger along nine waypoint targets, turning to the next one on each trigger entry and
 * destroying itself on the ninth entry.
 */
using UnityEngine;

public class yolcuYolundaGerek : MonoBehaviour {
	
	public float speed = 60;
	public object x;
	public object y;
	public object xt;
	public int yon = 1;
	public int donence = 0;
	public Transform target;
	public Transform target1;
	public Transform target2;
	public Transform target3;
	public Transform target4;
	public Transform target5;
	public Transform target6;
	public Transform target7;
	public Transform target8;
	private int i = 1;
	
	public object ininaynasi;
	
	void Update(){
		if(i==1){
			transform.LookAt(target);
		}
		if(i==2){
			transform.LookAt(target1);
		}
		if(i==3){
			transform.LookAt(target2);
		}
		if(i==4){
			transform.LookAt(target3);
		}
		if(i==5){
			transform.LookAt(target4);
		}
		if(i==6){
			transform.LookAt(target5);
		}
		if(i==7){
			transform.LookAt(target6);
		}
		if(i==8){
			transform.LookAt(target7);
		}
		if(i==9){
			transform.LookAt(target8);
		}
		xt = transform.position.x;
		// With donence set to 1, yon flips about once a second, in the frame where Time.time
		// crosses a whole number.
		if(donence == 1 && (Time.time + Time.deltaTime / 2) % 1 < Time.deltaTime)
				yon *= -1;
		float sinus = Mathf.Sin(Time.time);
		// Sideways sway follows sin(Time.time) and grows with elapsed time.
		float yurume = Time.deltaTime * sinus * Time.time / 100;
		float hiz = Time.deltaTime * speed * yon;
		transform.Translate(yurume, 0 , hiz  );
	}
	
	void OnTriggerEnter(Collider col){
		i+=1;
		ininaynasi = i;
		if (i==10)
		{
			Destroy (gameObject);
			Genel.YolcuSayac --;
			// Adds the seconds since HasarZaman divided by 30, e.g. 60 seconds adds 2.
			Genel.HasarSayac = System.Convert.ToInt32(Genel.HasarSayac + (Time.time - (float)Genel.HasarZaman)/30);
		}
	}
	
	void OnGUI(){
			
	}
}
