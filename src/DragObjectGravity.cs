/*
 * Lets the player drag a rigidbody piece with the mouse along a plane 282 units in front of the
 * main camera, and pushes nearby rigidbodies tagged Dusen away from it. A click costs 2 from
 * GenelGravity.para, saves the body's settings, slows time to a tenth and turns off gravity;
 * OnMouseUp restores them. FixedUpdate moves the piece toward the cursor. Dragging stamps
 * itmeZaman, and Update keeps repelling through itsinmi until that second ends. The first entry
 * into a trigger while on layer 9 charges fiyat once, or cancels the drag if para cannot cover it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]
public class DragObjectGravity : MonoBehaviour {


    /// <summary>
    /// Whole-second time of the last drag event; it starts at 0, so itsinmi also repels during the
    /// first second after load.
    /// </summary>
    private int itmeZaman = 0;
    /// <summary>
    /// These are read through Convert.ToSingle, and Start always overwrites them with 5, 0.5 and 0.
    /// </summary>
    public object normalCollisionCount;
    public object collisionMoveFactor;
    public object addHeightWhenClicked;
    public bool freezeRotationOnDrag =true;
    public Camera cam;

    // We'll use precomputed attribute fetching and caching. 
    private Rigidbody myRigidbody;
    private Transform myTransform;
    private bool canMove =false;
    private float yPos;
    private bool gravitySetting;
    private bool freezeRotationSetting;
    private float sqrMoveLimit;
    private int collisionCount = 0;
    private Transform camTransform;
    public int don = 0;
    public bool kinematikmi;
    public bool basildi;
    public Vector3 ParcaninYeri;
    public bool Donsunmu = true;
	/// <summary>
	/// Depth from the camera at which the mouse position is turned into a world point.
	/// </summary>
	private int OynatmaDuzlemiMesafesi = 274 + 8;
	public int fiyat = 20;
    /// <summary>
    /// Stays 0 until the piece has been paid for, which makes the fiyat charge happen at most once.
    /// </summary>
    public int girdimmi = 0;
    // Perform some precomputations. Cache various values to eliminate the need for
    // repeated operations during gameplay.
    public void Start(){
		normalCollisionCount = 5;
		collisionMoveFactor = 0.5f;
		addHeightWhenClicked = 0;
        myRigidbody = this.GetComponent<Rigidbody>();
        myTransform = this.transform;
        // Cache camera if it wasn't provided
        if (!cam) cam = Camera.main;
        if (!cam) Debug.LogError("Can't find camera tagged MainCamera");
        else camTransform = cam.transform; 
    }

    public void Update(){
		itsinmi();
	}
  	public void OnMouseDown() {
        cam=Camera.main;
        if (!cam) {
            Debug.LogError("Can't find camera tagged MainCamera");
            return; }
        ParcaninYeri=myTransform.position;
     	// Every click takes 2 from the shared money, whether or not the piece is placed
     	// afterwards.
     	GenelGravity.para -= 2;   
        camTransform = cam.transform;
        GetComponent<Rigidbody>().drag = 0f;
        canMove = true;
        myTransform.Translate(Vector3.up * System.Convert.ToSingle(addHeightWhenClicked));
        // Store rigidbody values we need to change.
        kinematikmi = myRigidbody.isKinematic;
        gravitySetting = myRigidbody.useGravity;
        freezeRotationSetting = myRigidbody.freezeRotation;

        // Change some rigidbody values. We need the physics system to be able to move our object and not allow spinning so
        // we can better see what's going on.
        myRigidbody.useGravity = false;
        myRigidbody.freezeRotation = freezeRotationOnDrag;
        //Save our Y-axis location so we can verify it hasn't changed.
        yPos = myTransform.position.y;
        Time.timeScale = 0.1f;
        // Scaling fixedDeltaTime with timeScale keeps a physics step every 0.05 real seconds while
        // time runs ten times slower; OnMouseUp goes back to 0.03.
        Time.fixedDeltaTime = 0.05f * Time.timeScale;
        basildi = true;
		myRigidbody.isKinematic = false;
		Physics.solverIterationCount = 10;
    }
    
  	public void OnMouseDrag() {
        // Truncation shortens the repel window: a drag at 3.7 s stores 3, so itsinmi keeps
        // repelling only until 4.0 s.
        itmeZaman = (int)Time.time;
        ToplariIt();
    }

     // Last processing for MouseUp events goes here.
  	public void OnMouseUp() {
        //Her seferinde tekrar kullanilabilmesi icin
        this.GetComponent<Rigidbody>().detectCollisions =  true;
        myRigidbody.isKinematic=kinematikmi;
        Time.timeScale = 1f;
        Time.fixedDeltaTime = 0.03f * Time.timeScale;
        Physics.solverIterationCount = 6;
        canMove = false;
        myRigidbody.useGravity = gravitySetting;
        myRigidbody.freezeRotation = freezeRotationSetting;
        basildi = false;
    }


	public void OnCollisionEnter() {
		 collisionCount += 1;
    }   
    
    public void OnCollisionExit() {
        // Enter and exit must stay paired, because FixedUpdate compares this count with
        // normalCollisionCount.
        collisionCount -= 1;
    }
    // Processing for we update the object position.
	public void FixedUpdate () {
        if (!canMove) return;
        // Dönme
        if (Donsunmu==true) {
		 // Each fixed step with an arrow key held turns the piece 1 degree about Z.
		 if (Input.GetKey(KeyCode.RightArrow)) {
	     this.don=1;
         transform.Rotate(0,0,don);}
		 if (Input.GetKey(KeyCode.LeftArrow)) {
	     this.don=-1;
         transform.Rotate(0,0,don);}
		}

		// Velocity is cleared so that only MovePosition moves the piece and gravity or impacts do
		// not add up.
		if (!myRigidbody.isKinematic) {
		 myRigidbody.velocity = Vector3.zero;
	     myRigidbody.angularVelocity = Vector3.zero; }

		
        var mousePos = Input.mousePosition;
        var offset = cam.ScreenToWorldPoint(new Vector3(mousePos.x, mousePos.y, OynatmaDuzlemiMesafesi)) - myTransform.position;
         // With more than 5 contacts the step shrinks to 0.5 units; for example, an offset of
         // (30,40,0) becomes (0.3,0.4,0).
         if (collisionCount > System.Convert.ToSingle(normalCollisionCount))
            offset = offset.normalized * System.Convert.ToSingle(collisionMoveFactor);
        myRigidbody.MovePosition(myRigidbody.position+offset);
    }

    public IEnumerator OnTriggerEnter(Collider other) {
	if (this.gameObject.layer==9){
    if (this.canMove == true) this.GetComponent<Rigidbody>().detectCollisions = false;
    else this.GetComponent<Rigidbody>().detectCollisions = true;
	// Without enough money the piece returns to where the click began and the drag and slow time
	// end; otherwise fiyat is taken once.
	if (GenelGravity.para-fiyat<0 && this.girdimmi==0) {
     myTransform.position=ParcaninYeri;
	 canMove=false;
	 OnMouseUp();
	 Time.timeScale=1f;
	 Time.fixedDeltaTime = 0.03f * Time.timeScale;}
    else if (this.girdimmi==0) {
     GenelGravity.para -= fiyat ;
this.girdimmi+=1;
	}
    // Unity runs this as a coroutine; the wait comes after all effects, so it delays nothing.
    yield return new WaitForSeconds(1);
	}
    }
public void itsinmi(){
if (Time.time - this.itmeZaman<1) {
    ToplariIt();
    // Collisions stay off while the piece is still pushing things.
    this.GetComponent<Rigidbody>().detectCollisions = false;
	}
	else this.GetComponent<Rigidbody>().detectCollisions = true;
}
public void ToplariIt() {
    // Every collider within 50 units is passed to repel, which filters them.
    Collider[] cols = Physics.OverlapSphere(transform.position, 50);
    foreach (Collider col in cols)
        repel(col);
}
    
    public void repel(Collider  col) {
        if (col.attachedRigidbody && col.CompareTag("Dusen")) {
        var pos = col.attachedRigidbody.transform;

        // The tiny Z keeps the magnitude above zero when both centres share X and Y.
        var repelVector = new Vector3(pos.position.x-this.transform.position.x, pos.position.y-this.transform.position.y,0.0001f);
	    var mag =  repelVector.magnitude;
        repelVector.Normalize();
        // Force falls with the cube of distance: at 10 units it is 30000/1000 = 30, and at 5 units
        // it is 240.
        col.attachedRigidbody.AddForce(30000 * repelVector / (mag*mag*mag));}
}

public void Main () {}
}
