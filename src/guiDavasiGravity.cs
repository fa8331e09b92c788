/*
 * Draws a bottom-row HUD from GenelGravity showing money, health, elapsed level time, marble count
 * and wave. Five buttons sit at 90% of the screen height and at 5%, 25%, 45%, 65% and 85% of its
 * width.
 */
using UnityEngine;

public class guiDavasiGravity : MonoBehaviour {

	public object u;
	
	
	public object zaman;
	
	public object param;
    public object Yolcu;
    public object Tur;
	public object YolcuC;
	public object yer;
	public object EkranGenislik;
	public object EkranYukseklik;

	/// <summary>
	/// The screen size is read once here, so later resizes keep the old layout. On an 800x600
	/// screen the Money button sits at (40, 540).
	/// </summary>
	public void Start () 
	{
		EkranGenislik = Screen.width;
		EkranYukseklik = Screen.height;
	}
	public void OnGUI () 
	{
		param = GenelGravity.para;
	    Yolcu = GenelGravity.YolcuSayac;
		// GenelGravity.Tur is shown one higher, so a Tur of 0 reads as Wave 1.
		Tur = GenelGravity.Tur + 1; 
		
		YolcuC = GenelGravity.Health;
		
		// zaman is refreshed only during the first tenth of each second since the level loaded,
		// giving a once-per-second clock.
		if(Time.timeSinceLevelLoad % 1 < 0.1f)
		{
			zaman = Time.timeSinceLevelLoad;
		}
		
		GUI.Button (new Rect ((int)EkranGenislik * 0.05f, (int)EkranYukseklik * 0.90f, 80, 20), 	"Money " 	+ param);
		GUI.Button (new Rect ((int)EkranGenislik * 0.25f, (int)EkranYukseklik * 0.90f, 80, 20),  new GUIContent("Life " 	+ YolcuC));
		GUI.Button (new Rect ((int)EkranGenislik * 0.45f, (int)EkranYukseklik * 0.90f, 80, 20),  new GUIContent(zaman.ToString()));
		GUI.Button (new Rect ((int)EkranGenislik * 0.65f, (int)EkranYukseklik * 0.90f, 100, 20),  new GUIContent("Marbles " 	+ Yolcu));
		GUI.Button (new Rect ((int)EkranGenislik * 0.85f, (int)EkranYukseklik * 0.90f, 80, 20),  new GUIContent("Wave "	+ Tur));
		
	}
}
