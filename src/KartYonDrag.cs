/*
 * Every one to two seconds, sets the rigidbody's drag from the tilt of the x and y Euler angles.
 * Each axis gives 0 at multiples of 180 degrees and 1 at 90 or 270, and the sum of the two is
 * scaled by maxDrag.
 */
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class KartYonDrag : MonoBehaviour
{
	public float maxDrag;

	public int zaman3;

	public object rast;

	public KartYonDrag()
	{
		maxDrag = 0.5f;
		zaman3 = 0;
	}

	public void Start()
	{
		rast = Random.value;
	}

	public void Update()
	{
		float yOrani = 0f;
		float xOrani = 0f;
		// rast is fixed at Start in [0, 1], and zaman3 keeps only whole seconds. With rast 0.3, an
		// update at 1.35 stores 1, so the next one waits until after 2.3.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", Time.time - zaman3, RuntimeServices.InvokeBinaryOperator("op_Addition", 1, rast))))
		{
			zaman3 = (int)Time.time;
			if (0 < transform.eulerAngles.y && transform.eulerAngles.y <= 90)
			{
				yOrani = transform.eulerAngles.y / 90;
			}
			if (90 < transform.eulerAngles.y && transform.eulerAngles.y <= 180)
			{
				yOrani = (180 - transform.eulerAngles.y) / 90;
			}
			if (180 < transform.eulerAngles.y && transform.eulerAngles.y <= 270)
			{
				yOrani = (transform.eulerAngles.y - 180) / 90;
			}
			if (270 < transform.eulerAngles.y && transform.eulerAngles.y <= 360)
			{
				yOrani = (180 - (transform.eulerAngles.y - 180)) / 90;
			}
			if (0 < transform.eulerAngles.x && transform.eulerAngles.x <= 90)
			{
				xOrani = transform.eulerAngles.x / 90;
			}
			if (90 < transform.eulerAngles.x && transform.eulerAngles.x <= 180)
			{
				xOrani = (180 - transform.eulerAngles.x) / 90;
			}
			if (180 < transform.eulerAngles.x && transform.eulerAngles.x <= 270)
			{
				xOrani = (transform.eulerAngles.x - 180) / 90;
			}
			if (270 < transform.eulerAngles.x && transform.eulerAngles.x <= 360)
			{
				xOrani = (180 - (transform.eulerAngles.x - 180)) / 90;
			}
			// Example: y 45 gives 0.5 and x 300 gives 60/90 ≈ 0.67, so drag is 1.17 × 0.5 ≈ 0.58;
			// at the default maxDrag the range is 0 to 1.
			float drag = (yOrani + xOrani) * maxDrag;
			rigidbody.drag = drag;
		}
	}

	public void Main()
	{
	}
}
