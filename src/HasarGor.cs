/*
 * ApplyDamage lowers hitPoints and ignores hits once they are at or below zero. On the hit that
 * first reaches zero, any child particle emitter is set emitting and the object is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class HasarGor : MonoBehaviour
{
    public float hitPoints = 100f;

    public float detonationDelay = 0f;

    public Transform explosion;

    public Rigidbody deadReplacement;

    public void ApplyDamage(float damage)
    {
        if (!(hitPoints > 0f))
            return;
        hitPoints -= damage;
        if (!(hitPoints > 0f))
        {
            ParticleEmitter particleEmitter = (ParticleEmitter)GetComponentInChildren(typeof(ParticleEmitter));
            if (particleEmitter)
            {
                particleEmitter.emit = true;
                // Detaching the emitter keeps it alive after its parent object is destroyed.
                particleEmitter.transform.parent = null;
            }
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public void Main()
    {
    }
}
