/*
 * Sets Health.isMagicalImmune on the target when the buffer starts and clears it when it stops,
 * doing nothing if the target has no Health.
 */
using UnityEngine;

public class MagicalInvincibleBuffer : BufferItem
{
    public MagicalInvincibleBuffer()
    {
    }

    public override EBufferType Type
    {
        get { return EBufferType.EBT_MAGICAL_INVINCIBLE; }
    }

    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        // Runs the base start before reading this.Target to find the Health component.
        base.PlayEffects(target, eventPos, bufferLife);
        Health health = this.Target.GetComponent<Health>();
        if (health != null)
        {
            health.isMagicalImmune = true;
        }
    }

    public override void StopEffects()
    {
        base.StopEffects();
        Health health = this.Target.GetComponent<Health>();
        if (health != null)
        {
            health.isMagicalImmune = false;
        }
    }
}
