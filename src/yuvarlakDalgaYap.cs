/*
 * Builds a closed ring of n prefabs with radius yaricap around this object in its XY plane,
 * hinging each one to the previous one and the first to the last.
 */
using UnityEngine;
using System.Collections;

public class yuvarlakDalgaYap : MonoBehaviour
{
		public Transform prefab;
		public object Place;
		public object addPlace;
		public object number;
		public int n=200;
		public int yaricap = 20;
		public object dalga1;
		public object dalga2;
		public object dalgailk;
		public int Bekleme = 50;
		
		IEnumerator Start() {
			// The angle step is about 2π/n, roughly 0.0314 radians for n = 200.
			number = 3.1415f * 2/ n; 
			
			for (int i = 0; i < n; i ++) {
				dalga2 = dalga1;
				Place = new Vector3(transform.position.x + Mathf.Cos (i* (float)number)* yaricap ,transform.position.y +Mathf.Sin(i*(float)number)* yaricap,transform.position.z);
				dalga1 = Instantiate(prefab, (Vector3)Place, transform.rotation);
				if(i!=0){
					((Transform)dalga1).rigidbody.hingeJoint.connectedBody = ((Transform)dalga2).rigidbody;
				
				}
				else
					dalgailk = dalga1;
		
			}
			((Transform)dalgailk).rigidbody.hingeJoint.connectedBody = ((Transform)dalga1).rigidbody;
			yield return new WaitForSeconds(Bekleme);
		}
}
