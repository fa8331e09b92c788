/*
 * Draws a debug HUD from the static Genel counters: money, a clock, passenger count, damage and
 * passenger health, each with a tooltip echoed in a label.
 */
using UnityEngine;

public class guiDavasi : MonoBehaviour {

	public object u;
	public object zaman;
	public object param;
	public object Yolcu;
	public object Hasar;
	public object YolcuC;
	public object yer;
	
	public void OnGUI () {
		param = Genel.para;
	    Yolcu = Genel.YolcuSayac; 
		Hasar = Genel.HasarSayac;
		YolcuC = Genel.YolcuCan;
		
		
	    if (GUI.Button (new Rect (10,10,150,20), "para " + param)) {
		    print ("You clicked the button!");
	    }
	
	   	// OnGUI runs several times per frame, so this logs on every call, not on clicks.
	   	print ("You clicked me!");
		
		// The clock only refreshes when the fractional second is under 0.1, so it shows roughly
		// whole seconds.
		if(Time.time % 1 < 0.1f)
		{
			zaman = Time.time;
		}
		
		GUI.Button (new Rect (10,400,100,20),  new GUIContent("" + zaman ,"ba ba ba ba"));
		
		GUI.Button (new Rect (10,430,100,20),  new GUIContent("yolcu " + Yolcu ,"ba ba ba ba"));
		GUI.Button (new Rect (10,460,100,20),  new GUIContent("Hasar " + Hasar ,"ba ba ba ba"));
		GUI.Button (new Rect (10,490,130,20),  new GUIContent("Yolcularýn Can " + YolcuC ,"ba ba ba ba"));
		
		// GUI.tooltip holds the tooltip of whichever button above is under the pointer.
		GUI.Label (new Rect (10, 440, 100, 20), GUI.tooltip);
		
		
	}
	
	
}
