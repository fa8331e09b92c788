	/*
	 * Moves a CharacterController in two modes toggled by the c key: walking with gravity and
	 * jumping, or fast forward flight with no gravity. Each step picks gravity and speed for the
	 * mode, builds moveDirection, then calls Move and records ground contact.
	 */
	using UnityEngine;
	using System;
		// Require a character controller to be attached to the same game object
	[System.Serializable]
	[RequireComponent(typeof(CharacterController))]
	public class FPSWalkerDegil : MonoBehaviour
	{
		public float speed = 6.0f;
		public float jumpSpeed = 8.0f;
		public float gravity = 20.0f;
		public int degis = 1;
		/// <summary>
		/// These boxed values are read back with Convert.ToSingle, which accepts both the int 0 and
		/// the float values stored here.
		/// </summary>
		public object gravityE;
		public object speedE;
		
		private Vector3 moveDirection = Vector3.zero;
		private bool grounded = false;
		
		public void FixedUpdate()
		{
			if(Input.GetKeyDown("c"))
				degis = degis *-1;
			if (Input.GetKeyDown("1"))
				speedE = 0;
			if (degis == 1)
			{
				gravityE = gravity;
				speedE = speed;
			}
			if (degis == -1)
			{
				gravityE = 0;
				speedE = speed*5;
			}
				if (grounded)
				{
				if (degis == 1)
				{
				moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection = moveDirection * Convert.ToSingle(speedE);
				}
				
				if (Input.GetButton ("Jump"))
					moveDirection.y = jumpSpeed;
				}
				
				if(degis==-1)
				{
				// In flight the direction is rebuilt each step with constant forward input and y =
				// 0, so jumps are cleared. Speed 6 gives 30 units per second forward.
				moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, 1.0f);
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection = moveDirection * Convert.ToSingle(speedE);
				}

				// Apply gravity
				moveDirection.y -= Convert.ToSingle(gravityE) * Time.deltaTime;
				
				// Move the controller
				CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
				CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
				grounded = (flags & CollisionFlags.CollidedBelow) != 0;
		}
	public void Main()
	{}
}
