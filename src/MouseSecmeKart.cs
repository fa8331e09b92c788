using UnityEngine;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class MouseSecmeKart : MonoBehaviour
{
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
		var hu = this;
		object temp1;
		Color temp2;
		object temp3;
		Color temp4;
		object temp5;
		Color temp6;

		temp1 = RuntimeServices.InvokeBinaryOperator("op_Subtraction", (object)(renderer.material.color.r), (object)(RuntimeServices.InvokeBinaryOperator("op_Multiply", rast1, (object)(Time.deltaTime))));
		temp2 = renderer.material.color;
		temp2.r = RuntimeServices.UnboxSingle(temp1);
		renderer.material.color = temp2;
		temp3 = RuntimeServices.InvokeBinaryOperator("op_Subtraction", (object)(renderer.material.color.g), (object)(RuntimeServices.InvokeBinaryOperator("op_Multiply", rast2, (object)(Time.deltaTime))));
		temp4 = renderer.material.color;
		temp4.g = RuntimeServices.UnboxSingle(temp3);
		renderer.material.color = temp4;
		temp5 = RuntimeServices.InvokeBinaryOperator("op_Subtraction", (object)(renderer.material.color.b), (object)(RuntimeServices.InvokeBinaryOperator("op_Multiply", rast3, (object)(Time.deltaTime))));
		temp6 = renderer.material.color;
		temp6.b = RuntimeServices.UnboxSingle(temp5);
		renderer.material.color = temp6;

		if ((Input.GetMouseButtonDown(0)) && (Genel.para > (30 * (seviye))))
		{
			StartCoroutine_Auto(hu.CallSomething());
		}
	}

	public IEnumerator CallSomething()
	{
		polor = ((Vector3)(transform.position));
		molor = ((Vector3)(new Vector3(0.000000f, 5.000000f, 0.000000f)));
		Genel.para = Genel.para - 30 * (seviye);
		polor += (molor);
		call1 = ((object)(Object.Instantiate(target1, polor, transform.rotation)));
		polor += (molor);
		call2 = ((object)(Object.Instantiate(target2, polor, transform.rotation)));
		polor += (molor);
		call3 = ((object)(Object.Instantiate(target3, polor, transform.rotation)));
		polor += (molor);
		call4 = ((object)(Object.Instantiate(target4, polor, transform.rotation)));
		polor += (molor);
		call5 = ((object)(Object.Instantiate(target5, polor, transform.rotation)));
		if (destroyimmi == 1)
		{
			object[] calls = new object[] { call1, call2, call3, call4, call5 };
			yield return ((WaitForSeconds)(new WaitForSeconds(2.000000f)));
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
