/*
 * Tints this object's material while the pointer hovers over it and, on a left click the shared
 * Genel.para balance can cover, charges 30 per seviye and spawns the five target prefabs at the
 * object's position. Start picks one random drift rate per colour channel. OnMouseOver applies the
 * drift each frame and starts CallSomething, which charges, spawns and, when destroyimmi is 1,
 * destroys those five copies two seconds later.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class MouseSecme2 : MonoBehaviour
{
	/// <summary>
	/// Per-channel drift rates, stored as boxed floats by Start in the range -5 to just under 5; a
	/// positive rate darkens its channel while hovering and a negative one brightens it.
	/// </summary>
	public object rast1;
	public object rast2;
	public object rast3;
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	public GameObject target5;
	public object call1;
	public object call2;
	public object call3;
	public object call4;
	public object call5;
	public int i = 0;
	public Vector3 molor;
	public Vector3 polor;
	public int seviye = 0;
	public int destroyimmi = 0;

	public void Start ()
	{
		rast1 = ((float)((Random.value - 0.5f) * 10));
		rast2 = ((float)((Random.value - 0.5f) * 10));
		rast3 = ((float)((Random.value - 0.5f) * 10));
	}

	public void OnMouseOver ()
	{
		// The channel drops by its rate times the frame time; for example, a rate of 2 at 0.02 s
		// lowers red by 0.04 this frame. The colour is read back from the material before each
		// channel, so the three writes build on each other.
		object yeniKirmizi = RuntimeServices.InvokeBinaryOperator("op_Subtraction", renderer.material.color.r, RuntimeServices.InvokeBinaryOperator("op_Multiply", rast1, Time.deltaTime));
		Color color = renderer.material.color;
		color.r = RuntimeServices.UnboxSingle(yeniKirmizi);
		renderer.material.color = color;
		object yeniYesil = RuntimeServices.InvokeBinaryOperator("op_Subtraction", renderer.material.color.g, RuntimeServices.InvokeBinaryOperator("op_Multiply", rast2, Time.deltaTime));
		Color color2 = renderer.material.color;
		color2.g = RuntimeServices.UnboxSingle(yeniYesil);
		renderer.material.color = color2;
		object yeniMavi = RuntimeServices.InvokeBinaryOperator("op_Subtraction", renderer.material.color.b, RuntimeServices.InvokeBinaryOperator("op_Multiply", rast3, Time.deltaTime));
		Color color3 = renderer.material.color;
		color3.b = RuntimeServices.UnboxSingle(yeniMavi);
		renderer.material.color = color3;

		// Only a press on this very frame counts, and the balance must strictly exceed the cost:
		// with seviye 2, a balance of 60 is refused and 61 is accepted.
		if ((Input.GetMouseButtonDown(0)) && (Genel.para > (30 * (seviye))))
		{
			// The coroutine runs up to its first yield at once, so the charge is taken in this
			// same frame.
			StartCoroutine_Auto(CallSomething());
		}
	}

	public IEnumerator CallSomething()
	{
		polor = transform.position;
		// A zero offset, so all five copies appear at the same spot.
		molor = new Vector3(0f, 0f, 0f);
		Genel.para = Genel.para - 30 * (seviye);
		polor += (molor);
		call1 = Object.Instantiate(target1, polor, transform.rotation);
		polor += (molor);
		call2 = Object.Instantiate(target2, polor, transform.rotation);
		polor += (molor);
		call3 = Object.Instantiate(target3, polor, transform.rotation);
		polor += (molor);
		call4 = Object.Instantiate(target4, polor, transform.rotation);
		polor += (molor);
		call5 = Object.Instantiate(target5, polor, transform.rotation);
		if (destroyimmi == 1)
		{
			// Keeps this click's copies, so a later click that overwrites call1 to call5 during
			// the wait does not change which objects are destroyed here.
			object[] calls = new object[] { call1, call2, call3, call4, call5 };
			yield return new WaitForSeconds(2f);
			Object.DestroyObject(((Object)(RuntimeServices.Coerce(calls[0], typeof(Object)))));
			Object.DestroyObject(((Object)(RuntimeServices.Coerce(calls[1], typeof(Object)))));
			Object.DestroyObject(((Object)(RuntimeServices.Coerce(calls[2], typeof(Object)))));
			Object.DestroyObject(((Object)(RuntimeServices.Coerce(calls[3], typeof(Object)))));
			Object.DestroyObject(((Object)(RuntimeServices.Coerce(calls[4], typeof(Object)))));
		}
		yield break;
	}

	public void Main ()
	{
	}
}
