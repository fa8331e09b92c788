/*
 * Holding C toggles yapsinmi; while it is on and nesne is null, one KameraDusen copy spawns at
 * this object's position and rotation.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class KameraUretmeGravity : MonoBehaviour
{
	public GameObject KameraDusen;

	public object nesne;

	public int i;

	public int j;

	public bool yapsinmi;

	public int BasilmaZaman;

	public object fare;

	private int FareSabitZaman;

	public KameraUretmeGravity()
	{
		i = 0;
		j = 0;
		yapsinmi = false;
		BasilmaZaman = 3;
		FareSabitZaman = 0;
	}

	public void Update()
	{
		// BasilmaZaman starts at 3 and keeps only whole seconds, so the first toggle waits until
		// Time.time passes 5.
		if (Input.GetKey(KeyCode.C) && Time.time - BasilmaZaman > 2)
		{
			yapsinmi = !yapsinmi;
			BasilmaZaman = (int)Time.time;
		}
		if (RuntimeServices.EqualityOperator(nesne, null) && yapsinmi)
		{
			nesne = Instantiate(KameraDusen, transform.position, transform.rotation);
		}
	}

	public void Main()
	{
	}
}
