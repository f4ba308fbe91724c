/*
 * Sets Health.isLongRangeImmune on the target when the buffer starts and clears it when the buffer
 * stops.
 */
using UnityEngine;

public class LongRangeImmuneBuffer : BufferItem
{
    public LongRangeImmuneBuffer()
    {
    }

    public override EBufferType Type
    {
        get { return EBufferType.EBT_LONGRANGE_IMMUNE; }
    }

    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        base.PlayEffects(target, eventPos, bufferLife);
        Health health = this.Target.GetComponent<Health>();
        if (health != null)
        {
            health.isLongRangeImmune = true;
        }
    }

    public override void StopEffects()
    {
        // The base stop runs before the flag is cleared, and with no Health component nothing is
        // cleared.
        base.StopEffects();
        Health health = this.Target.GetComponent<Health>();
        if (health != null)
        {
            health.isLongRangeImmune = false;
        }
    }
}
