/*
 * Tracks the player's hit points and draws them on screen. On the hit that drops them to zero or
 * below, it starts a child particle emitter, removes the object and loads scene 3.
 */
using System;
using UnityEngine;

 [Serializable]
 public class AdamHasarGor : MonoBehaviour
{
    public float hitPoints = 100f;
    public float detonationDelay;
    public Transform explosion;
    public Rigidbody deadReplacement;

    public virtual void ApplyDamage(float damage)
    {
        // Once hit points reach zero, any further damage is ignored.
        if (hitPoints > 0f)
        {
            hitPoints -= damage;
            if (hitPoints <= 0f)
            {
                ParticleEmitter em = (ParticleEmitter) GetComponentInChildren(typeof(ParticleEmitter));
                if (em)
                {
                    em.emit = true;
                }
                UnityEngine.Object.Destroy(gameObject);
                Application.LoadLevel(3);
            }
        }
    }

    public virtual void OnGUI()
    {
        GUI.Label(new Rect(400, 440, 100, 20), hitPoints.ToString());
    }

    public virtual void Main()
    {
    }
}
