	/*
	 * Fire2 switches a CharacterController between gliding along world +z at speed with no gravity
	 * (the default) and walking at a tenth of speed under gravity. The closing Move runs in both
	 * modes and sets grounded.
	 */
	using UnityEngine;
	using System;
		// Require a character controller to be attached to the same game object
	[System.Serializable]
	[RequireComponent(typeof(CharacterController))]
	public class FPSWalkerhavada : MonoBehaviour
	{
		public float speed = 6.0f;
		public float jumpSpeed = 8.0f;
		private float gravity = 20.0f;
		public int x=0;
		public object u;
		public object d;
		public int degis = 1;
		public object z;
		private Vector3 moveDirection = Vector3.zero;
		private Vector3 gidis=Vector3.zero;
		private bool grounded = false;
		
		public void FixedUpdate()
		{
			if(Input.GetButtonDown("Fire2"))
				degis = degis *-1;
				
				if(degis==1)
				{
				
				// At speed 6 and a 0.02 s step this is 0.12 units per step. gidis goes to Move
				// untransformed, so it follows world z, not the facing.
				var hareket = Time.deltaTime*speed;
				gidis = new Vector3(0,0,hareket);
				CharacterController controlleruse = (CharacterController)GetComponent(typeof(CharacterController));
				CollisionFlags flagz = controlleruse.Move(gidis);
				grounded = (flagz & CollisionFlags.CollidedBelow) != 0;
				// Zeroing moveDirection makes the closing Move a zero move in this mode, whose
				// flags still overwrite grounded.
				gravity = 0;
				moveDirection = Vector3.zero;
				}
				if(degis==-1)
				{
				gravity = 20;
				if (grounded)
				{
				moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
				moveDirection = transform.TransformDirection(moveDirection);
				// Speed 6 gives 0.6 units per second of walking.
				moveDirection *= speed/10;
				
				if (Input.GetButton ("Jump"))
					moveDirection.y = jumpSpeed;
				}

				// Apply gravity
				moveDirection.y -= gravity * Time.deltaTime;
				}
				// Move the controller
				CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
				CollisionFlags flags = controller.Move(moveDirection * Time.deltaTime);
				grounded = (flags & CollisionFlags.CollidedBelow) != 0;
		}
	public void Main()
	{}
}
