/*
 * Each physics step, raises drag to 1 while squared speed exceeds 200 (about 14.1 units per
 * second), and otherwise restores the drag recorded in Start.
 */
using UnityEngine;

public class ZincirFrenaj : MonoBehaviour {

public object oncekiDrag;
public void Start(){oncekiDrag = rigidbody.drag;}

public void FixedUpdate () {
    
    if(rigidbody.velocity.sqrMagnitude > 200)
    {
    rigidbody.drag = 1;
    }
    else
    {
    rigidbody.drag = (float)oncekiDrag;
    }
}
}
