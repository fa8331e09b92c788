/*
 * Logs the object's standing against six rival objects to a text file once per frame: the x and z
 * offsets, the speed differences and one wheel's motor torque. Start opens the file. Update fills
 * slots 1 to 6 of the three arrays and writes them, so each frame adds 19 lines in a fixed order:
 * six x values, six z values, six speed values, then the torque. Pressing Escape ends logging for
 * the rest of the run.
 */
using UnityEngine;

[System.Serializable]
public class sinirKayit: MonoBehaviour {
	public System.IO.StreamWriter sw;
	public UnityScript.Lang.Array girdix = new UnityScript.Lang.Array(100);
	public UnityScript.Lang.Array girdiHiz = new UnityScript.Lang.Array(100);
	public UnityScript.Lang.Array girdiz = new UnityScript.Lang.Array(100);
	public object girdiGaz;
	
	
	public WheelCollider wheelcik;
	public GameObject rakip1;
	public GameObject rakip2;
	public GameObject rakip3;
	public GameObject rakip4;
	public GameObject rakip5;
	public GameObject rakip6;

	public void Start () {
		// CreateText replaces any existing ner.txt in the working directory, and the single "a"
		// line comes before all per-frame records.
		sw = System.IO.File.CreateText("ner.txt");
		sw.WriteLine("a");
	}
	
	public void Update () {
		if(sw == null)
			return;
		// Flushing before Close pushes buffered lines to disk, and setting sw to null makes the
		// guard above skip every later frame.
		if(Input.GetKey("escape"))
		{
			sw.Flush();
			sw.Close();
			sw = null;
			return;
		}
		
		// A positive value means the rival has the smaller coordinate: own x 10 and rival x 4 give
		// girdix[1] = 6.
		girdix[1]=transform.position.x-rakip1.transform.position.x;
		girdix[2]=transform.position.x-rakip2.transform.position.x;
		girdix[3]=transform.position.x-rakip3.transform.position.x;
		girdix[4]=transform.position.x-rakip4.transform.position.x;
		girdix[5]=transform.position.x-rakip5.transform.position.x;
		girdix[6]=transform.position.x-rakip6.transform.position.x;
		
		girdiz[1]=transform.position.z-rakip1.transform.position.z;
		girdiz[2]=transform.position.z-rakip2.transform.position.z;
		girdiz[3]=transform.position.z-rakip3.transform.position.z;
		girdiz[4]=transform.position.z-rakip4.transform.position.z;
		girdiz[5]=transform.position.z-rakip5.transform.position.z;
		girdiz[6]=transform.position.z-rakip6.transform.position.z;
		
		// Compares speed magnitudes, not velocity vectors: own speed 12 and rival speed 5 give 7,
		// even when they move in opposite directions.
		girdiHiz[1] = rigidbody.velocity.magnitude;
		girdiHiz[1] = (float)girdiHiz[1] - rakip1.rigidbody.velocity.magnitude;
		girdiHiz[2] = rigidbody.velocity.magnitude;
		girdiHiz[2] = (float)girdiHiz[2] - rakip2.rigidbody.velocity.magnitude;
		girdiHiz[3] = rigidbody.velocity.magnitude;
		girdiHiz[3] = (float)girdiHiz[3] - rakip3.rigidbody.velocity.magnitude;
		girdiHiz[4] = rigidbody.velocity.magnitude;
		girdiHiz[4] = (float)girdiHiz[4] - rakip4.rigidbody.velocity.magnitude;
		girdiHiz[5] = rigidbody.velocity.magnitude;
		girdiHiz[5] = (float)girdiHiz[5] - rakip5.rigidbody.velocity.magnitude;
		girdiHiz[6] = rigidbody.velocity.magnitude;
		girdiHiz[6] = (float)girdiHiz[6] - rakip6.rigidbody.velocity.magnitude;
		
		girdiGaz=wheelcik.motorTorque;
		
		sw.WriteLine(girdix[1]);
		sw.WriteLine(girdix[2]);
		sw.WriteLine(girdix[3]);
		sw.WriteLine(girdix[4]);
		sw.WriteLine(girdix[5]);
		sw.WriteLine(girdix[6]);
		
		sw.WriteLine(girdiz[1]);
		sw.WriteLine(girdiz[2]);
		sw.WriteLine(girdiz[3]);
		sw.WriteLine(girdiz[4]);
		sw.WriteLine(girdiz[5]);
		sw.WriteLine(girdiz[6]);
		
		sw.WriteLine(girdiHiz[1]);
		sw.WriteLine(girdiHiz[2]);
		sw.WriteLine(girdiHiz[3]);
		sw.WriteLine(girdiHiz[4]);
		sw.WriteLine(girdiHiz[5]);
		sw.WriteLine(girdiHiz[6]);
		
		sw.WriteLine(girdiGaz);
	}
}
