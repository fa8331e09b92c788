/*
 * Can turn a falling passenger into an obstacle when it hits something. On a qualifying collision
 * it raises the shared GenelGravity.Transformlar count and lowers YolcuSayac. It then spawns the
 * Engel prefab at its own x and y on a fixed z plane, tilted at random by up to 45 degrees, and
 * destroys itself. This only happens while Transformlar is below 2.
 */
using System;

[Serializable]
public class TransformDusen : UnityEngine.MonoBehaviour
{
    private float Yapismaihtimali;
    private float Carpma;
    public UnityEngine.GameObject Engel;
    public dynamic item;
    public UnityEngine.Vector3 pos;
    
    public TransformDusen()
    {
        this.Yapismaihtimali = 0.01f;
        this.Carpma = 1;
    }
    
    public virtual void OnCollisionEnter(UnityEngine.Collision collision)
    {
        if (GenelGravity.Transformlar < 2)
        {
            // A conversion needs all of these: the object is below height 10, a random roll is
            // under Yapismaihtimali times Carpma (1 percent at the start), and the impact speed is
            // between 0.8 and 1.3 times the body's own speed.
            if (transform.position.y < 10 && UnityEngine.Random.value < this.Yapismaihtimali * this.Carpma && collision.relativeVelocity.magnitude < rigidbody.velocity.magnitude * 1.3f && collision.relativeVelocity.magnitude > rigidbody.velocity.magnitude * 0.8f)
            {
                GenelGravity.Transformlar++;
                GenelGravity.YolcuSayac--;
                pos = transform.position;
                pos.z=278.3067f;
                item = UnityEngine.Object.Instantiate(Engel, pos, UnityEngine.Quaternion.identity);
                item.transform.Rotate(UnityEngine.Vector3.forward * UnityEngine.Random.value * 45);
                UnityEngine.Debug.Log(UnityEngine.Quaternion.identity);
                UnityEngine.Object.Destroy(gameObject);
            }

        }
        Carpma=this.Carpma + 0.03f;
    }
    
    public virtual void Main()
    {
    }
}
