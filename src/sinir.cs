/*
 * Trains a small layered network by trying random changes to one weight at a time, with no
 * gradients. Start reads up to 100 samples from ner.txt, each holding 18 input values and a
 * target. It builds a connection list in kimden and kime from the four layer sizes and reads one
 * weight per connection from weit.txt. Each frame, Update feeds the next sample, sometimes pushes
 * the inputs and target into five-step histories, and calls Topla, which runs six parallel
 * channels (current plus five delayed) and leaves their summed squared error in HedefKayit. While
 * training, Update tries lowering and then raising random weights and keeps the best change when
 * it beats the error it started from; holding escape writes the weights back to weit.txt.
 */
using System.IO;
using UnityScript.Lang;
using System;
using UnityEngine;

[Serializable]
public class sinir : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Writer used only by the escape save in Update.
	/// </summary>
	public System.IO.StreamWriter sw;

	/// <summary>
	/// Source node index of each connection; kime holds the target node and weit the weight at the
	/// same index.
	/// </summary>
	public UnityScript.Lang.Array kimden = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array kime = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array weit = new UnityScript.Lang.Array(100);

	/// <summary>
	/// Error that Topla reported while the weight at that index was nudged during a training trial.
	/// </summary>
	public UnityScript.Lang.Array weitHata = new UnityScript.Lang.Array(100);

	/// <summary>
	/// Current input values; Topla reads only indices 1 to 6, so index 0 never reaches the sums.
	/// </summary>
	public UnityScript.Lang.Array girdix = new UnityScript.Lang.Array(100);

	/// <summary>
	/// History copies of girdix, with x1 the newest and x5 the oldest, filled by the shift in
	/// Update.
	/// </summary>
	public UnityScript.Lang.Array x1 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array x2 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array x3 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array x4 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array x5 = new UnityScript.Lang.Array(100);

	/// <summary>
	/// Current input values of the third group; h1 to h5 hold its history, as x1 to x5 do for
	/// girdix.
	/// </summary>
	public UnityScript.Lang.Array girdiHiz = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array h1 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array h2 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array h3 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array h4 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array h5 = new UnityScript.Lang.Array(100);

	/// <summary>
	/// Current input values of the second group; z1 to z5 hold its history.
	/// </summary>
	public UnityScript.Lang.Array girdiz = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array z1 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array z2 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array z3 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array z4 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array z5 = new UnityScript.Lang.Array(100);

	/// <summary>
	/// Earlier Hedef values, g1 newest, set only by the history shift in Update.
	/// </summary>
	public object g1;

	public object g2;

	public object g3;

	public object g4;

	public object g5;

	/// <summary>
	/// Sample tables indexed [input 1..6, sample]; only the x component is set and read, y is
	/// always 0.
	/// </summary>
	public Vector2[,] gz = (Vector2[,])Boo.Lang.Builtins.matrix(typeof(Vector2), 100, 100);

	public Vector2[,] gx = (Vector2[,])Boo.Lang.Builtins.matrix(typeof(Vector2), 100, 100);

	public Vector2[,] gh = (Vector2[,])Boo.Lang.Builtins.matrix(typeof(Vector2), 100, 100);

	/// <summary>
	/// Target of each loaded sample, indexed like the columns of gx, gz and gh.
	/// </summary>
	public UnityScript.Lang.Array gaz = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array sonuc = new UnityScript.Lang.Array(100);

	/// <summary>
	/// Per-node sums for channels 1 to 5 (toplam1 to toplam5); toplam0 is the current-input
	/// channel. All six are reset on each Topla call.
	/// </summary>
	public UnityScript.Lang.Array toplam1 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array toplam2 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array toplam3 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array toplam4 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array toplam5 = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array toplam0 = new UnityScript.Lang.Array(100);

	/// <summary>
	/// Per-connection flag: true makes Topla apply Tanh to that connection's target node.
	/// </summary>
	public UnityScript.Lang.Array tanhMiLineermi = new UnityScript.Lang.Array(100);

	public UnityScript.Lang.Array verimi = new UnityScript.Lang.Array(100);

	/// <summary>
	/// Copy of HedefKayit taken each frame for logging.
	/// </summary>
	public object Netice;

	public GameObject rakip1;

	public GameObject rakip2;

	public GameObject rakip3;

	public GameObject rakip4;

	public GameObject rakip5;

	public GameObject rakip6;

	/// <summary>
	/// Target for channel 0, replaced by gaz[nn] as samples are fed.
	/// </summary>
	public object Hedef;

	/// <summary>
	/// Training switch; the space key clears it.
	/// </summary>
	public bool Egitim = true;

	/// <summary>
	/// When false, Start replaces the weights read from file with random ones.
	/// </summary>
	public bool weitVarmi = true;

	/// <summary>
	/// Error before the training trials of a frame; null until the first training frame, which
	/// keeps the escape save from running earlier.
	/// </summary>
	public object hata;

	/// <summary>
	/// Starts at 10 but is recomputed from the error on every training frame before it is used.
	/// </summary>
	public float leaningRate = 10;

	public object rast;

	/// <summary>
	/// Lowest trial error of the current pass, with EnAzi and EnAzj the weight indices that gave it
	/// in the down and up passes.
	/// </summary>
	public object EnAzHata;

	public object EnAzi;

	public object EnAzj;

	/// <summary>
	/// Layer sizes that shape the connection list in Start; firstline is also the index of the
	/// first node after the inputs.
	/// </summary>
	public int firstline = 18;

	public int secondline = 1;

	public int thirdline = 1;

	public int fourthline = 0;

	/// <summary>
	/// Number of connections; 44 with the default layer sizes.
	/// </summary>
	private int say = 0;

	/// <summary>
	/// Index of the output node whose sums Topla compares with the targets.
	/// </summary>
	public object neuron;

	/// <summary>
	/// Boxed loop counter shared by Start and Update; the down pass in Update also uses it as the
	/// chosen weight index.
	/// </summary>
	public object i;

	/// <summary>
	/// Number of random weights tried in each training pass.
	/// </summary>
	public int KacOrnekleEgit = 10;

	/// <summary>
	/// Count of samples loaded by Start; nn is the next sample Update feeds.
	/// </summary>
	public int uu = 0;

	public int nn = 0;

	/// <summary>
	/// Total squared error written by each Topla call.
	/// </summary>
	public object HedefKayit;

	public void Start()
	{
		// Inputs start at 1 so that Topla has values before Update loads the first sample.
		girdix[1] = 1;
		girdix[2] = 1;
		girdix[3] = 1;
		girdix[4] = 1;
		girdix[5] = 1;
		girdix[6] = 1;
		girdiz[1] = 1;
		girdiz[2] = 1;
		girdiz[3] = 1;
		girdiz[4] = 1;
		girdiz[5] = 1;
		girdiz[6] = 1;
		girdiHiz[1] = 1;
		girdiHiz[2] = 1;
		girdiHiz[3] = 1;
		girdiHiz[4] = 1;
		girdiHiz[5] = 1;
		girdiHiz[6] = 1;
		Hedef = 1;
		// The first line of each file is read and discarded; in weit.txt it is the header line
		// that the escape save writes before the weights.
		StreamReader nerDosyasi = File.OpenText("ner.txt");
		string satir = nerDosyasi.ReadLine();
		StreamReader weitDosyasi = File.OpenText("weit.txt");
		satir = weitDosyasi.ReadLine();
		i = 0;
		// Each pass draws an integer from 0 to 999 and reads only on 50, so about one pass in a
		// thousand reads. Records are still taken from the file in order, so the draws decide how
		// many leading records load (about 100 over 100000 passes), and the check below caps the
		// count at 100.
		for (; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", i, 100000)); i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1))
		{
			rast = UnityEngine.Random.Range(0, 1000);
			rast = UnityEngine.Mathf.RoundToInt(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(rast));
			if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(rast, 50))
			{
				continue;
			}
			// A record is 19 lines: six gx values, six gz values, six gh values, then the target,
			// stored in column uu for j from 1 to 6.
			for (int j = 1; j < 7; j++)
			{
				satir = nerDosyasi.ReadLine();
				float deger = UnityScript.Lang.UnityBuiltins.parseFloat(satir);
				gx[j, uu] = new Vector2(deger, 0);
			}
			for (int j = 1; j < 7; j++)
			{
				satir = nerDosyasi.ReadLine();
				float deger = UnityScript.Lang.UnityBuiltins.parseFloat(satir);
				gz[j, uu] = new Vector2(deger, 0);
			}
			for (int j = 1; j < 7; j++)
			{
				satir = nerDosyasi.ReadLine();
				float deger = UnityScript.Lang.UnityBuiltins.parseFloat(satir);
				gh[j, uu] = new Vector2(deger, 0);
			}
			satir = nerDosyasi.ReadLine();
			float gazDegeri = UnityScript.Lang.UnityBuiltins.parseFloat(satir);
			gaz[uu] = gazDegeri;
			uu++;
			// The tables and gaz have 100 columns, so loading stops after the hundredth sample.
			if (uu > 99)
			{
				break;
			}
		}
		// With the defaults, 18+1+1+0+3 = 23, the node that the last connection group targets.
		neuron = firstline + secondline + thirdline + fourthline + 3;
		i = 0;
		// First group: every node from 0 to firstline feeds node firstline+i for i from 0 to
		// secondline. With the defaults, sources 0..18 reach nodes 18 and 19, giving connections 0
		// to 37.
		for (; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", i, secondline + 1)); i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1))
		{
			for (int j = 0; j < firstline + 1; j++)
			{
				kimden[say] = j;
				kime[say] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", firstline, i);
				say++;
			}
		}
		i = 0;
		// Second group: with the defaults, nodes 19 and 20 feed nodes 21 and 22, giving
		// connections 38 to 41.
		for (; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", i, thirdline + 1)); i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1))
		{
			for (int j = 0; j < secondline + 1; j++)
			{
				kimden[say] = firstline + j + 1;
				kime[say] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", firstline + secondline, i), 2);
				say++;
			}
		}
		i = 0;
		// Last group: with the defaults, nodes 21 and 22 feed node 23, which equals neuron, giving
		// connections 42 and 43 and say = 44. Topla walks connections in this order, so sums added
		// by an earlier group are in place before a later group reads them.
		for (; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", i, fourthline + 1)); i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1))
		{
			for (int j = 0; j < thirdline + 1; j++)
			{
				kimden[say] = firstline + secondline + j + 2;
				kime[say] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", firstline + secondline + thirdline, i), 3);
				say++;
			}
		}
		i = 0;
		// Reads one weight per connection, in the same order the escape save writes them, so the
		// file needs at least say lines after its header.
		while (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", i, say)))
		{
			UnityEngine.Debug.Log("oo");
			satir = weitDosyasi.ReadLine();
			float deger = UnityScript.Lang.UnityBuiltins.parseFloat(satir);
			UnityEngine.Debug.Log(deger);
			weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)] = deger;
			i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1);
		}
		weitDosyasi.Close();
		// weit.txt is opened and read above in either case, so it is needed even when weitVarmi is
		// false. Random values in [0, 1] then overwrite what was read.
		if (!weitVarmi)
		{
			i = 0;
			for (; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", i, say)); i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1))
			{
				weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)] = UnityEngine.Random.value;
			}
		}
		// With firstline 18 this sets entries 0 to 6 to true and 18 to 43 to false; entries 7 to
		// 17 are not set here.
		for (int j = 0; j < firstline / 3 + 1; j++)
		{
			verimi[j] = true;
		}
		for (int j = firstline; j < say; j++)
		{
			verimi[j] = false;
		}
		i = 0;
		// Flags are indexed by connection, not by node. Only an index above firstline+secondline
		// and at most firstline+secondline+thirdline gets true, which with the defaults is
		// connection 20 alone. Its target is node 19, so Topla applies Tanh to node 19.
		for (; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", i, say)); i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1))
		{
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", i, firstline)))
			{
				tanhMiLineermi[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)] = false;
			}
			else if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", i, firstline + secondline)))
			{
				tanhMiLineermi[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)] = false;
			}
			else if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", i, firstline + secondline + thirdline)))
			{
				tanhMiLineermi[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)] = true;
			}
			else
			{
				tanhMiLineermi[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)] = false;
			}
		}
		nerDosyasi.Close();
	}

	public void Update()
	{
		// While escape is held and hata is set, weit.txt is rewritten every frame: first a header
		// of "a" followed by hata, which Start skips, then the say weights in connection order.
		if (UnityEngine.Input.GetKey("escape") && hata != null)
		{
			sw = new StreamWriter("weit.txt");
			sw.WriteLine(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", "a", hata));
			i = 0;
			for (; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", i, say)); i = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", i, 1))
			{
				sw.WriteLine(weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)]);
			}
			sw.Flush();
			sw.Close();
		}
		// Feeds one sample per frame in load order. Once nn reaches uu, the inputs and Hedef keep
		// the last sample's values, or stay at 1 if no sample loaded.
		if (nn < uu)
		{
			girdix[1] = gx[1, nn].x;
			girdix[2] = gx[2, nn].x;
			girdix[3] = gx[3, nn].x;
			girdix[4] = gx[4, nn].x;
			girdix[5] = gx[5, nn].x;
			girdix[6] = gx[6, nn].x;
			girdiz[1] = gz[1, nn].x;
			girdiz[2] = gz[2, nn].x;
			girdiz[3] = gz[3, nn].x;
			girdiz[4] = gz[4, nn].x;
			girdiz[5] = gz[5, nn].x;
			girdiz[6] = gz[6, nn].x;
			girdiHiz[1] = gh[1, nn].x;
			girdiHiz[2] = gh[2, nn].x;
			girdiHiz[3] = gh[3, nn].x;
			girdiHiz[4] = gh[4, nn].x;
			girdiHiz[5] = gh[5, nn].x;
			girdiHiz[6] = gh[6, nn].x;
			Hedef = gaz[nn];
			nn++;
		}
		// Integer bounds give 0 to 9, so the history shift runs on about one frame in ten.
		rast = UnityEngine.Random.Range(0, 10);
		rast = UnityEngine.Mathf.RoundToInt(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(rast));
		if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(5, rast))
		{
			// Moves each history back one step, dropping slot 5 and putting the current values in
			// slot 1. Because g1 to g5 change only here, g5 first gets a value on the fifth shift.
			for (int a = 0; a < 7; a++)
			{
				x5[a] = x4[a];
				x4[a] = x3[a];
				x3[a] = x2[a];
				x2[a] = x1[a];
				x1[a] = girdix[a];
				z5[a] = z4[a];
				z4[a] = z3[a];
				z3[a] = z2[a];
				z2[a] = z1[a];
				z1[a] = girdiz[a];
				h5[a] = h4[a];
				h4[a] = h3[a];
				h3[a] = h2[a];
				h2[a] = h1[a];
				h1[a] = girdiHiz[a];
			}
			g5 = g4;
			g4 = g3;
			g3 = g2;
			g2 = g1;
			g1 = Hedef;
		}
		// Evaluates with the unchanged weights; the training block takes this error as hata.
		Topla();
		Netice = HedefKayit;
		UnityEngine.Debug.Log(Netice);
		for (int a = 0; Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", a, neuron)); a++)
		{
		}
		// Clearing Egitim lasts: nothing in this class sets it back to true.
		if (UnityEngine.Input.GetKey("space"))
		{
			Egitim = false;
		}
		if (Egitim)
		{
			hata = HedefKayit;
			// The step is log10 of the error divided by 100, so an error of 100 gives 0.02 and
			// 0.01 gives -0.02. Below an error of 1 the step is negative, so the subtracting pass
			// raises weights and the adding pass lowers them.
			leaningRate = UnityEngine.Mathf.Log10(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(hata)) / 100;
			UnityEngine.Debug.Log(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Netice, " neu "), neuron), " leaningRate "), leaningRate), " hata "), hata));
			// Down pass: lowers a random weight by leaningRate, evaluates with Topla, then
			// restores it, tracking the lowest error and its index. The first trial seeds EnAzHata
			// and EnAzi, and the same index can be drawn more than once.
			for (int a = 0; a < KacOrnekleEgit; a++)
			{
				// Rounding a value from -0.5 to say-0.5 makes each index from 0 to say-1 about
				// equally likely.
				rast = UnityEngine.Random.Range(-0.5f, say - (0.5f));
				i = UnityEngine.Mathf.RoundToInt(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(rast));
				weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)], leaningRate);
				Topla();
				weitHata[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)] = HedefKayit;
				if (a == 0)
				{
					EnAzHata = weitHata[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)];
					EnAzi = i;
				}
				if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", weitHata[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)], EnAzHata)))
				{
					EnAzHata = weitHata[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)];
					EnAzi = i;
				}
				weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(i)], leaningRate);
			}
			// The lowering is kept only if the best trial error is strictly below hata, the error
			// before this pass.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", hata, EnAzHata)))
			{
				weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(EnAzi)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(EnAzi)], leaningRate);
			}
			hata = HedefKayit;
			// Up pass: the same search with the chosen weight raised by leaningRate, tracking the
			// best index in EnAzj.
			for (int a = 0; a < KacOrnekleEgit; a++)
			{
				rast = UnityEngine.Random.Range(-0.5f, say - (0.5f));
				int d = UnityEngine.Mathf.RoundToInt(Boo.Lang.Runtime.RuntimeServices.UnboxSingle(rast));
				weit[d] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", weit[d], leaningRate);
				Topla();
				weitHata[d] = HedefKayit;
				if (a == 0)
				{
					// EnAzHata is reseeded here, so the check after this loop compares only
					// up-pass errors with hata.
					EnAzHata = weitHata[d];
					EnAzj = d;
				}
				if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_LessThan", weitHata[d], EnAzHata)))
				{
					EnAzHata = weitHata[d];
					EnAzj = d;
				}
				weit[d] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", weit[d], leaningRate);
			}
			// Keeps the raise on weit[EnAzj] only if its trial error was strictly below hata.
			if (Boo.Lang.Runtime.RuntimeServices.ToBool(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_GreaterThan", hata, EnAzHata)))
			{
				weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(EnAzj)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(EnAzj)], leaningRate);
			}
		}
	}

	/// <summary>
	/// Runs the network over six channels and leaves their total squared error in HedefKayit.
	/// Channel 0 reads the current inputs and Hedef; channel t, from 1 to 5, reads x t, z t, h t
	/// and g t. Each call starts from zeroed sums, so its result depends only on the weights,
	/// inputs and histories, which lets Update call it repeatedly for trials.
	/// </summary>
	public void Topla()
	{
		// Only entries 0 to say-1 are cleared, so any node index, neuron included, must stay below
		// say for its sums to restart at zero; with the defaults, 23 is below 44.
		for (int j = 0; j < say; j++)
		{
			toplam0[j] = 0;
			toplam1[j] = 0;
			toplam2[j] = 0;
			toplam3[j] = 0;
			toplam4[j] = 0;
			toplam5[j] = 0;
		}
		int baglanti = 0;
		while (baglanti < say)
		{
			object hedef = kime[baglanti];
			object hedefkaynagi = kimden[baglanti];
			// Input sources 0 to 17 add all six values times the one connection weight, so weight
			// w on source 0 adds w*(girdix[1]+...+girdix[6]). Source s goes to channel s mod 6 and
			// reads x for s below 6, z for 6 to 11 and h for 12 to 17; for example, source 7 adds
			// z1 into toplam1.
			for (int j = 1; j < 7; j++)
			{
				if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 0))
				{
					toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", girdix[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 1))
				{
					toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", x1[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 2))
				{
					toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", x2[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 3))
				{
					toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", x3[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 4))
				{
					toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", x4[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 5))
				{
					toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", x5[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 6))
				{
					toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", girdiz[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 7))
				{
					toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", z1[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 8))
				{
					toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", z2[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 9))
				{
					toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", z3[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 10))
				{
					toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", z4[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 11))
				{
					toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", z5[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 12))
				{
					toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", girdiHiz[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 13))
				{
					toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", h1[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 14))
				{
					toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", h2[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 15))
				{
					toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", h3[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 16))
				{
					toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", h4[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(hedefkaynagi, 17))
				{
					toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", h5[j], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
				else if (j == 1)
				{
					toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedefkaynagi)], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
					toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedefkaynagi)], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
					toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedefkaynagi)], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
					toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedefkaynagi)], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
					toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedefkaynagi)], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
					toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)], Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedefkaynagi)], weit[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(baglanti)]));
				}
			}
			baglanti++;
		}
		baglanti = 0;
		// Runs after every connection has been summed and applies Tanh, in all six channels, to
		// the target of each flagged connection.
		while (baglanti < say)
		{
			object hedef = kime[baglanti];
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(tanhMiLineermi[baglanti], true))
			{
				toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Tanh(toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)]);
				toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Tanh(toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)]);
				toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Tanh(toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)]);
				toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Tanh(toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)]);
				toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Tanh(toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)]);
				toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)] = Tanh(toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(hedef)]);
			}
			baglanti++;
		}
		// Sums (reference - output)^2 at node neuron over the six channels, with Hedef as the
		// reference for channel 0 and g1 to g5 for channels 1 to 5. For example, Hedef 1 and
		// toplam0[23] = 0.5 add 0.25.
		HedefKayit = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", Hedef, toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)]), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", Hedef, toplam0[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)])), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", g1, toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)]), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", g1, toplam1[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)]))), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", g2, toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)]), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", g2, toplam2[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)]))), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", g3, toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)]), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", g3, toplam3[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)]))), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", g4, toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)]), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", g4, toplam4[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)]))), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", g5, toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)]), Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Subtraction", g5, toplam5[Boo.Lang.Runtime.RuntimeServices.UnboxInt32(neuron)])));
	}

	/// <summary>
	/// Computes tanh as (e^(2x) - 1) / (e^(2x) + 1), with e taken as 2.71828. x = 0 gives 0/2 = 0,
	/// and x = 1 gives about 6.389 / 8.389 = 0.762.
	/// </summary>
	public object Tanh(object x)
	{
		object tanh = UnityEngine.Mathf.Pow(2.71828f, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", 2, x))) - 1;
		float payda = UnityEngine.Mathf.Pow(2.71828f, Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Multiply", 2, x))) + 1;
		tanh = Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Division", tanh, payda);
		return tanh;
	}

	/// <summary>
	/// Has no body; the class's work runs from Start, Update and Topla.
	/// </summary>
	public void Main()
	{
	}
}
