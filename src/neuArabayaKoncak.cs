/*
 * Drives a wheel's motor torque from a small weighted network whose weights come from weit.txt.
 * Start builds an edge list from the layer sizes and marks input and Tanh edges. Each Update fills
 * per-rival inputs and calls Topla, which sums weighted values per node into toplam. It then
 * applies the output node's sum as torque. Start must run before Update, because Topla walks the
 * say edges that Start builds.
 */
using UnityEngine;

[System.Serializable]
public class neuArabayaKoncak : MonoBehaviour {
	/// <summary>
	/// Edge list filled in Start: edge n runs from node kimden[n] to node kime[n], and weit[n]
	/// holds its weight from the file.
	/// </summary>
	public UnityScript.Lang.Array kimden;
	public UnityScript.Lang.Array kime;
	public UnityScript.Lang.Array weit;
	public UnityScript.Lang.Array weitHata;
	/// <summary>
	/// Per-rival inputs at indices 1 to 6 (x offset, speed difference, z offset) for rakip1 to
	/// rakip6; index 0 is never written.
	/// </summary>
	public UnityScript.Lang.Array girdix;
	public UnityScript.Lang.Array girdiHiz;
	public UnityScript.Lang.Array girdiz;
	public object g1;
	public object g2;
	public object g3;
	public object g4;
	public object g5;
	public Vector2[,] gz;
	public Vector2[,] gx;
	public Vector2[,] gh;
	public UnityScript.Lang.Array gaz;
	public UnityScript.Lang.Array sonuc;
	/// <summary>
	/// Sum for each node index, rebuilt from zero by each Topla call; toplam[neuron] is the network
	/// output.
	/// </summary>
	public UnityScript.Lang.Array toplam;
	/// <summary>
	/// Per-edge flag: when true, Topla passes that edge's target sum through Tanh.
	/// </summary>
	public UnityScript.Lang.Array tanhMiLineermi;
	/// <summary>
	/// Per-edge flag marking input edges, which read the rival arrays instead of another node's
	/// sum.
	/// </summary>
	public UnityScript.Lang.Array verimi;
	public WheelCollider wheelcik;
	public object Netice;
	public GameObject rakip1;
	public GameObject rakip2;
	public GameObject rakip3;
	public GameObject rakip4;
	public GameObject rakip5;
	public GameObject rakip6;
	public object Hedef;
	public bool Egitim;
	public bool weitVarmi;
	public object hata;
	public float leaningRate;
	public object rast;
	public object EnAzHata;
	public object EnAzi;
	public object EnAzj;
	/// <summary>
	/// Layer sizes that fix the edge layout in Start, and with it how many weights are read and
	/// which index is the output node.
	/// </summary>
	public int firstline;
	public int secondline;
	public int thirdline;
	public int fourthline;
	/// <summary>
	/// Edge count, grown while Start builds the list and used as the loop bound afterwards; 44 with
	/// the default sizes.
	/// </summary>
	private int say;
	public object neuron;
	public object i;
	public int KacOrnekleEgit;
	public int uu;
	public int nn;
	public neuArabayaKoncak() {
		kimden = new UnityScript.Lang.Array(100);
		kime = new UnityScript.Lang.Array(100);
		weit = new UnityScript.Lang.Array(100);
		weitHata = new UnityScript.Lang.Array(100);
		girdix = new UnityScript.Lang.Array(100);
		girdiHiz = new UnityScript.Lang.Array(100);
		girdiz = new UnityScript.Lang.Array(100);
		gz = new Vector2[100,100];
		gx = new Vector2[100,100];
		gh = new Vector2[100,100];
		gaz = new UnityScript.Lang.Array(100);
		sonuc = new UnityScript.Lang.Array(100);
		toplam = new UnityScript.Lang.Array(100);
		tanhMiLineermi = new UnityScript.Lang.Array(100);
		verimi = new UnityScript.Lang.Array(100);
		Egitim = true;
		weitVarmi = true;
		leaningRate = 10f;
		firstline = 18;
		secondline = 1;
		thirdline = 1;
		fourthline = 0;
		say = 0;
		KacOrnekleEgit = 10;
		uu = 0;
		nn = 0;
	}
	
	public virtual void Start () {
		System.IO.StreamReader file = System.IO.File.OpenText( "weit.txt" );
		// This first line is overwritten before use, so it is skipped. The next say lines are the
		// weights, which means 45 lines with the defaults.
		string satir = file.ReadLine();
		// Output node index: 18 + 1 + 1 + 0 + 3 = 23 with the defaults, the single target of the
		// last edge loop.
		neuron = firstline + secondline + thirdline + fourthline + 3;
		// First layer: each node 0 to firstline feeds nodes firstline and firstline + 1. The
		// defaults give 19 × 2 = 38 edges, numbered 0 to 37 and targeting nodes 18 and 19.
		for(
			i = 0;
			Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThan", i, secondline + 1 ) );
			i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", i, 1 ) )
		{
			for(int j = 0; j < firstline + 1; j++)
			{
				kimden[say] = j;
				kime[say] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", firstline, i );
				say++;
			}
		}
		// Second layer: nodes 19 and 20 feed nodes 21 and 22 by default, adding edges 38 to 41.
		for(
			i = 0;
			Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThan", i, thirdline + 1 ) );
			i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", i, 1 ) )
		{
			for(int j = 0; j < secondline + 1; j++)
			{
				kimden[say] = firstline + j + 1;
				kime[say] =
					Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition",
						Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition",
							firstline + secondline, i ), 2 );
				say++;
			}
		}
		// Last layer: nodes 21 and 22 feed node 23, the neuron index, as edges 42 and 43.
		for(
			i = 0;
			Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThan", i, fourthline + 1 ) );
			i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", i, 1 ) )
		{
			for(int j = 0; j < thirdline + 1; j++)
			{
				kimden[say] = firstline + secondline + j + 2;
				kime[say] =
					Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition",
						Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition",
							firstline + secondline + thirdline, i ), 3 );
				say++;
			}
		}
		for(
			i = 0;
			Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThan", i, say ) );
			i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", i, 1 ) )
		{
			satir = file.ReadLine();
			float deger = UnityScript.Lang.UnityBuiltins.parseFloat( satir );
			weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )] = deger;
		}
		file.Close();
		// Edges 0 to firstline / 3 (0 to 6 by default) become input edges, edges from firstline up
		// are marked false, and edges 7 to 17 are left unset.
		for(int j = 0; j < firstline / 3 + 1; j++)
		{
			verimi[j] = true;
		}
		for(int j = firstline; j < say; j++)
		{
			verimi[j] = false;
		}
		// With the defaults, only index 20 is set true, as it is the sole value above firstline +
		// secondline and no more than firstline + secondline + thirdline.
		for(
			i = 0;
			Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThan", i, say ) );
			i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition", i, 1 ) )
		{
			if ( Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThanOrEqual", i, firstline ) ) ) {
				tanhMiLineermi[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )] = false;
			} else if ( Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThanOrEqual", i,
						firstline + secondline ) ) ) {
				tanhMiLineermi[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )] = false;
			} else if ( Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThanOrEqual", i,
							firstline + secondline + thirdline ) ) ) {
				tanhMiLineermi[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )] = true;
			} else {
				tanhMiLineermi[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( i )] = false;
			}
		}
	}
	
	public virtual void Update () {
		// All six rakip fields must be assigned, since every frame reads their positions and
		// rigidbodies.
		girdix[1] = transform.position.x - rakip1.transform.position.x;
		girdix[2] = transform.position.x - rakip2.transform.position.x;
		girdix[3] = transform.position.x - rakip3.transform.position.x;
		girdix[4] = transform.position.x - rakip4.transform.position.x;
		girdix[5] = transform.position.x - rakip5.transform.position.x;
		girdix[6] = transform.position.x - rakip6.transform.position.x;
		girdiz[1] = transform.position.z - rakip1.transform.position.z;
		girdiz[2] = transform.position.z - rakip2.transform.position.z;
		girdiz[3] = transform.position.z - rakip3.transform.position.z;
		girdiz[4] = transform.position.z - rakip4.transform.position.z;
		girdiz[5] = transform.position.z - rakip5.transform.position.z;
		girdiz[6] = transform.position.z - rakip6.transform.position.z;
		// Each speed input is this car's speed minus that rival's, so a positive value means this
		// car is faster.
		girdiHiz[1] = rigidbody.velocity.magnitude;
		girdiHiz[1] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Subtraction", girdiHiz[1], rakip1.rigidbody.velocity.magnitude );
		girdiHiz[2] = rigidbody.velocity.magnitude;
		girdiHiz[2] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Subtraction", girdiHiz[2], rakip2.rigidbody.velocity.magnitude );
		girdiHiz[3] = rigidbody.velocity.magnitude;
		girdiHiz[3] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Subtraction", girdiHiz[3], rakip3.rigidbody.velocity.magnitude );
		girdiHiz[4] = rigidbody.velocity.magnitude;
		girdiHiz[4] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Subtraction", girdiHiz[4], rakip4.rigidbody.velocity.magnitude );
		girdiHiz[5] = rigidbody.velocity.magnitude;
		girdiHiz[5] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Subtraction", girdiHiz[5], rakip5.rigidbody.velocity.magnitude );
		girdiHiz[6] = rigidbody.velocity.magnitude;
		girdiHiz[6] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Subtraction", girdiHiz[6], rakip6.rigidbody.velocity.magnitude );
		Topla();
		Netice = toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( neuron )];
		// Torque is set only when the output lies strictly between 0 and 3000. Otherwise, NaN
		// included, the wheel keeps its last motorTorque.
		if ( Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_LessThan", Netice,
					3000 ) ) &&
				Boo.Lang.Runtime.RuntimeServices.ToBool( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_GreaterThan",
						Netice, 0 ) ) ) {
			wheelcik.motorTorque = Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Netice );
		}
	}
	
	/// <summary>
	/// Makes one pass over the edges in index order, adding each edge's weighted contribution to
	/// its target node's sum.
	/// </summary>
	public virtual void Topla () {
		for(
			int j = 0;
			j < say;
			j++ )
		{
			toplam[j] = 0;
		}
		for(
			int j = 0;
			j < say;
			j++ )
		{
			object hedef = kime[j];
			object hedefkaynagi = kimden[j];
			// Loops over rivals 1 to 6. An input edge adds all six rival values times its weight,
			// while any other edge adds its source node's sum times its weight once, on i2 == 1.
			for(int i2 = 1; i2 < 7; i2++)
			{
			// Input edges pick their rival array by edge index mod 3: by default edges 0, 3 and 6
			// use x offsets, 1 and 4 use z offsets, and 2 and 5 use speed differences.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool( verimi[j] ) && j % 3 == 0)
				toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedef )] =
					Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition",
						toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedef )],
						Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Multiply", girdix[i2],
							weit[j] ) );
			else if (Boo.Lang.Runtime.RuntimeServices.ToBool( verimi[j] ) && j % 3 == 1)
				toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedef )] =
					Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition",
						toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedef )],
						Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Multiply", girdiz[i2],
							weit[j] ) );
			else if (Boo.Lang.Runtime.RuntimeServices.ToBool( verimi[j] ) && j % 3 == 2)
				toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedef )] =
					Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition",
						toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedef )],
						Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Multiply", girdiHiz[i2],
							weit[j] ) );
			else if (i2 == 1)
				toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedef )] =
					Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Addition",
						toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedef )],
						Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Multiply",
							toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedefkaynagi )],
							weit[j] ) );
			}
		}
		// Runs after every edge has been summed, replacing each flagged edge's target sum with its
		// Tanh in place.
		for(
			int j = 0;
			j < say;
			j++ )
		{
			object hedef = kime[j];
			if ( Boo.Lang.Runtime.RuntimeServices.EqualityOperator( tanhMiLineermi[j], true ) ) {
				toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedef )] =
					Tanh( toplam[Boo.Lang.Runtime.RuntimeServices.UnboxInt32( hedef )] );
			}
		}
	}
	
	/// <summary>
	/// Computes (e^(2x) − 1) / (e^(2x) + 1) with e taken as 2.71828; x = 0 gives 0 / 2 = 0. Above
	/// about x = 44, both powers overflow to infinity and the result is NaN.
	/// </summary>
	public virtual object Tanh ( object x ) {
		object tanh = Mathf.Pow( 2.71828f, Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Multiply", 2, x ) ) ) - 1;
		float payda = Mathf.Pow( 2.71828f, Boo.Lang.Runtime.RuntimeServices.UnboxSingle( Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Multiply", 2, x ) ) ) + 1;
		tanh = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator( "op_Division", tanh, payda );
		return tanh;
	}
	
	public virtual void Main () {
	}
}
