using UnityEngine;

[System.Serializable]
public class ucanKure: MonoBehaviour {
	public float kurespeed = 0.0f;
	public void Update () {
		transform.Translate( 0 , kurespeed , 0 ); // y ekseninde bir transform a bir hız yol. yukarı ya da aşağı
     
    }
}
