/*
 * Heals its target at intervals by a percentage of maximum health plus a flat amount. When applied
 * while already active, it refreshes its life instead of restarting.
 */
using UnityEngine;

public class HealingRecoverBuffer : BufferItem
{
    public float RecvPercent = 0;
    public int RecvPoint  = 0;
    public float RecvRate = 0;

    public HealingRecoverBuffer()
    {

    }

    public override EBufferType Type
    {
        get { return EBufferType.EBT_HEALING_RECOVER; }
    }

    public override void SyncUpdate()
    {
        base.SyncUpdate();
        if( BActive )
        {
            // Each heal is maxHealth times RecvPercent plus RecvPoint, truncated to an int: 1000
            // times 0.02 plus 5 heals 25.
            if( this.AccumTime > RecvRate)
            {
                Health health = Target.GetComponent<Health>();
                if (health != null)
                {
                    float recvValue = health.maxHealth * RecvPercent;
                    recvValue += RecvPoint;
                    health.Recover((int)(recvValue));
                }
                // AccumTime is reset to zero even when there is no Health component, and any
                // overshoot past RecvRate is dropped.
                this.AccumTime = 0;
            }
        }
    }

    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        // Reapplying while active only resets BufferLife, in the same way as EnhanceDefenseBuffer.
        if (this.EnableEffect && this.BActive)
        {
            if( bufferLife == null || bufferLife.Value < 0.0f)
            {
                this.BufferLife = this.BufferDuration;
            }
            else
            {
                this.BufferLife = bufferLife.Value;
            }
            return;
        }
        base.PlayEffects(target, eventPos, bufferLife);
        if (this.EnableEffect)
        {
        }
    }

    public override void StopEffects()
    {
        if (this.EnableEffect)
        {
        }
        base.StopEffects();
    }
}
