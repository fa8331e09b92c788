/*
 * Merges two saved grids of per-cell track values into one output file when the object wakes, then
 * destroys its own game object. Awake loads each input into its own set of six 300 by 300 grids
 * and combines them cell by cell into the unsuffixed grids. It then writes each non-empty cell to
 * the output, closes the streams and drops the grids. Only the x part of each Vector2 carries
 * data, and i, j, temp and temp2 are scratch state shared across all three phases.
 */
using System;
using System.IO;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PistBilgisiBirlestir : MonoBehaviour
{
	public string filePathAl1 = "birlestir1.txt";
	public string filePathAl2 = "birlestir2.txt";
	public string filePathYaz2 = "birlestirSon.txt";
	public StreamWriter sw = null;
	public object diff = null;
	public object yonSon = null;
	public object x = null;
	public object z = null;
	/// <summary>
	/// Merged grids; the suffix 1 and 2 grids hold the first and second input, indexed [i, j] with
	/// both in 0..299, and cells no file mentions stay zero.
	/// </summary>
	public Vector2[,] od = new Vector2[300, 300];
	public Vector2[,] og = new Vector2[300, 300];
	public Vector2[,] of = new Vector2[300, 300];
	public Vector2[,] sayac = new Vector2[300, 300];
	public Vector2[,] oy = new Vector2[300, 300];
	public Vector2[,] oh = new Vector2[300, 300];
	public Vector2[,] od1 = new Vector2[300, 300];
	public Vector2[,] og1 = new Vector2[300, 300];
	public Vector2[,] of1 = new Vector2[300, 300];
	public Vector2[,] sayac1 = new Vector2[300, 300];
	public Vector2[,] oy1 = new Vector2[300, 300];
	public Vector2[,] oh1 = new Vector2[300, 300];
	public Vector2[,] od2 = new Vector2[300, 300];
	public Vector2[,] og2 = new Vector2[300, 300];
	public Vector2[,] of2 = new Vector2[300, 300];
	public Vector2[,] sayac2 = new Vector2[300, 300];
	public Vector2[,] oy2 = new Vector2[300, 300];
	public Vector2[,] oh2 = new Vector2[300, 300];
	public int i = 0;
	public int j = 0;
	private int ikayit = 0;
	private int jkayit = 0;
	private float donKayit = 0;
	private float gazKayit = 0;
	private float frenKayit = 0;
	private int say = 0;
	private float yonKayit = 0;
	private float hizKayit = 0;
	public object temp = null;
	public object temp2 = null;
	public object donusHiz = null;
	public object EnCokDon = null;
	public void Awake()
	{
		StreamReader inp = File.OpenText(filePathAl1);
		StreamReader inp2 = File.OpenText(filePathAl2);
		// Each input starts with one header line that is discarded; the output writes its own
		// header below.
		temp = inp.ReadLine();
		temp = inp2.ReadLine();
		this.sw = new StreamWriter(this.filePathYaz2);
		this.sw.WriteLine("a");
		// A record is nine lines: i, j, then the od, og, of, sayac, oy and oh values in that
		// order, then a separator. At most 100000 records are read, and a later record for the
		// same cell overwrites an earlier one.
		for (int k = 0; k < 100000; k++) {
			temp = inp.ReadLine();
			if (temp == null) {
				break;
			}
			// Indices are parsed as floats and rounded to the nearest int; a value outside 0..299
			// makes the array store throw.
			i = Convert.ToInt32(UnityBuiltins.parseFloat((string)temp));
			temp = inp.ReadLine();
			j = Convert.ToInt32(UnityBuiltins.parseFloat((string)temp));
			temp = inp.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			od1[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			og1[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			of1[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			sayac1[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			oy1[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			oh1[ i, j ] = new Vector2((float)temp2, 0);
			// Consumes the separator; end of file here ends the loop.
			temp = inp.ReadLine();
			if (temp == null) {
				break;
			}
		}
		for (int l = 0; l < 100000; l++) {
			temp = inp2.ReadLine();
			if (temp == null) {
				break;
			}
			i = Convert.ToInt32(UnityBuiltins.parseFloat((string)temp));
			temp = inp2.ReadLine();
			j = Convert.ToInt32(UnityBuiltins.parseFloat((string)temp));
			temp = inp2.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			od2[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp2.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			og2[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp2.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			of2[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp2.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			sayac2[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp2.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			oy2[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp2.ReadLine();
			temp2 = UnityBuiltins.parseFloat((string)temp);
			oh2[ i, j ] = new Vector2((float)temp2, 0);
			temp = inp2.ReadLine();
			if (temp == null) {
				break;
			}
		}
		i = 0;
		while (i < 300) {
			j = 0;
			while (j < 300) {
				// Totals add, so a cell found in only one file keeps that file's value.
				og[ i, j ] = new Vector2((og1[ i, j ].x + og2[ i, j ].x), 0);
				od[ i, j ] = new Vector2((od1[ i, j ].x + od2[ i, j ].x), 0);
				of[ i, j ] = new Vector2((of1[ i, j ].x + of2[ i, j ].x), 0);
				sayac[ i, j ] = new Vector2((sayac1[ i, j ].x + sayac2[ i, j ].x), 0);
				// oy is a heading in degrees where 0 means no value: if one side is 0 the other is
				// taken as is.
				if (oy1[ i, j ].x == 0)                     oy[ i, j ] = new Vector2(oy2[ i, j ].x, 0);
				if (oy2[ i, j ].x == 0)                     oy[ i, j ] = new Vector2(oy1[ i, j ].x, 0);
				if (!(oy1[ i, j ].x == 0))                     if (!(oy2[ i, j ].x == 0))                         {
					// With both set, diff is the signed gap wrapped into -180..180, and half of it
					// is added to oy2 to reach the midpoint along the shorter arc. Example: oy1
					// 350, oy2 10 gives (340 + 540) % 360 - 180 = -20, then (360 + 10 - 10) % 360
					// = 0.
					diff = (((((oy1[ i, j ].x - oy2[ i, j ].x)) + 180) + 360) % 360 - 180);
					yonSon = ((((360 + oy2[ i, j ].x)) + (((float)diff / 2)))) % 360;
					oy[ i, j ] = new Vector2((float)yonSon, 0);
				}
				oh[ i, j ] = new Vector2((oh1[ i, j ].x + oh2[ i, j ].x), 0);
				// A cell is skipped only when od, og, of, oy and oh are all zero; sayac is not
				// checked, so a cell holding only a count is dropped.
				if (od[ i, j ].x == 0)                     if (og[ i, j ].x == 0)                         if (of[ i, j ].x == 0)                             if (oy[ i, j ].x == 0)                                 if (oh[ i, j ].x == 0)                                     {
					++ j;
					continue;
				}
				// Output keeps the input record layout, so it can be merged again.
				this.sw.WriteLine(i);
				this.sw.WriteLine(j);
				this.sw.WriteLine(od[ i, j ].x);
				this.sw.WriteLine(og[ i, j ].x);
				this.sw.WriteLine(of[ i, j ].x);
				this.sw.WriteLine(sayac[ i, j ].x);
				this.sw.WriteLine(oy[ i, j ].x);
				this.sw.WriteLine(oh[ i, j ].x);
				this.sw.WriteLine("----");
				++ j;
			}
			++ i;
		}
		this.sw.Flush();
		sw.Close();
		inp.Close();
		inp2.Close();
		// The component then removes its game object, so the merge runs once per instance.
		od = null;
		og = null;
		of = null;
		sayac = null;
		oy = null;
		oh = null;
		od1 = null;
		og1 = null;
		of1 = null;
		sayac1 = null;
		oy1 = null;
		oh1 = null;
		od2 = null;
		og2 = null;
		of2 = null;
		sayac2 = null;
		oy2 = null;
		oh2 = null;
		Destroy(this.gameObject);
	}
}
