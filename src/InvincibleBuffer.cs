/*
 * Sets Health.isPhysicalImmune while the buffer runs and clears it on stop. This is the same flag
 * that PhysicalInvincibleBuffer sets.
 */
using UnityEngine;

public class InvincibleBuffer : BufferItem
{
    public InvincibleBuffer()
    {
    }

    public override EBufferType Type
    {
        get { return EBufferType.EBT_INVINCIBLE; }
    }

    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        base.PlayEffects(target, eventPos, bufferLife);
        // Target is read after the base call instead of being taken from the target argument, and
        // a target without Health is left unchanged.
        Health health = this.Target.GetComponent<Health>();
        if (health != null)
        {
            health.isPhysicalImmune = true;
        }
    }

    public override void StopEffects()
    {
        base.StopEffects();
        Health health = this.Target.GetComponent<Health>();
        if (health != null)
        {
            health.isPhysicalImmune = false;
        }
    }
}
