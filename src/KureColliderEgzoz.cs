/*
 * Tracks one sphere's contacts for the current individual. Wall hits, and sphere hits past a
 * threshold, add penalties to the GenelEksoz arrays at index m. The distance to Hedef is recorded
 * once the run ends, and the object destroys itself when GenetikEksoz.Birey changes.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class KureColliderEgzoz : MonoBehaviour
{
	public BorudaAlternatifKureler oburscript;

	private int KureSayisi;

	public object DegenKureSayisiNormal;

	public Transform Hedef;

	public object Sayi;

	public object m;

	public object eskiM;

	public object Bireyim;

	public KureColliderEgzoz()
	{
		KureSayisi = 0;
	}

	public void Start()
	{
		m = GenelEksoz.BoruAdet;
		eskiM = m;
		Bireyim = GenetikEksoz.Birey;
		// Threshold of sphere contacts; for example, scale x 1 and hassasiyet 0.5 give 4.
		DegenKureSayisiNormal = 2 * transform.localScale.x / oburscript.hassasiyet;
	}

	public void OnTriggerEnter(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "Kure")
		{
			KureSayisi++;
		}
		else if (collisionInfo.gameObject.tag == "Duvar")
		{
			GenelEksoz.DuvarCezaA[RuntimeServices.UnboxInt32(m)] = RuntimeServices.InvokeBinaryOperator("op_Addition", GenelEksoz.DuvarCezaA[RuntimeServices.UnboxInt32(m)], 1);
		}
		// KureSayisi only grows, so once it passes the threshold, every later trigger entry of any
		// tag adds one KureCezaA point.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", KureSayisi, DegenKureSayisiNormal)))
		{
			GenelEksoz.KureCezaA[RuntimeServices.UnboxInt32(m)] = RuntimeServices.InvokeBinaryOperator("op_Addition", GenelEksoz.KureCezaA[RuntimeServices.UnboxInt32(m)], 1);
		}
	}

	public void Update()
	{
		if (GenelEksoz.Bitti && RuntimeServices.EqualityOperator(GenelEksoz.KureAdet, Sayi))
		{
			// Rewritten each frame while the condition holds, so the latest distance is the one
			// kept.
			GenelEksoz.MesafeCezaA[RuntimeServices.UnboxInt32(m)] = Vector3.Distance(Hedef.position, transform.position);
		}
		if (!RuntimeServices.EqualityOperator(Bireyim, GenetikEksoz.Birey))
		{
			Object.Destroy(gameObject);
		}
	}

	public void Main()
	{
	}
}
