using UnityEngine;

public class Viscosity : MonoBehaviour {



	// Update is called once per frame
	public void Update () {
	
	}
}
