	/*
	 * Moves a CharacterController from Horizontal/Vertical input with jumping and gravity, and
	 * Fire2 toggles gravity off and on. Input steers only while the last Move reported ground
	 * contact, so airborne steps keep the last velocity.
	 */
	using UnityEngine;
	using System;
		// Require a character controller to be attached to the same game object
	[System.Serializable]
	[RequireComponent(typeof(CharacterController))]
	public class FPSWalker : MonoBehaviour
	{
		public float speed = 6.0f;
		public float jumpSpeed = 8.0f;
		public float gravity = 20.0f;
		public int degis = 1;
		
		private Vector3 moveDirection = Vector3.zero;
		private bool grounded = false;
		
		public void FixedUpdate()
		{
			if(Input.GetButtonDown("Fire2"))
				degis = degis *-1;
			float a = 0;
			// With gravity 20 and a 0.02 s step, vertical speed drops 0.4 per step, so a jump at 8
			// peaks after 20 steps. With a = 0 it stays constant.
			if (degis == 1)
				a = gravity;
			if (degis == -1)
				a = 0;
			
			
				if (grounded)
				{
				moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection *= speed;
				
				if (Input.GetButton ("Jump"))
					moveDirection.y = jumpSpeed;
				}

				// Apply gravity
				moveDirection.y -= a * Time.deltaTime;
				
				// Move the controller
				CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
				CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
				grounded = (flags & CollisionFlags.CollidedBelow) != 0;
		}
	public void Main()
	{}
}
