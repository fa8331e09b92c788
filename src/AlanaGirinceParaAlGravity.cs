/*
 * Trigger zone that takes fiyat from the shared GenelGravity.para balance on first entry. If the
 * balance can't cover it, the zone destroys itself and resets the time scale.
 */
using System;
using UnityEngine;

 [Serializable]
 public class AlanaGirinceParaAlGravity : MonoBehaviour
{
    public int fiyat = 20;
    public int girdimmi = 0;

    public virtual void OnTriggerEnter(Collider other)
    {
        // For example, para 15 and fiyat 20 gives -5, so the zone is removed.
        if (((GenelGravity.para - fiyat)) < 0 && girdimmi == 0)
        {
            UnityEngine.Object.Destroy(gameObject);
            Time.timeScale = 1f;
            Time.fixedDeltaTime = (0.03f * Time.timeScale);
        }
        else
        {
            if (girdimmi == 0)
            {
                GenelGravity.para -= fiyat;
                // girdimmi becomes 1, so later entries are free.
                girdimmi++;
            }
        }
    }

    public virtual void Main()
    {
    }
}
