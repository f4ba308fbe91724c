/*
 * A periodic health change on its target. Each time the accumulated time passes RecvRate while the
 * buffer is active, it applies maxHealth times RecvPercent plus RecvPoint and restarts the
 * interval.
 */
using UnityEngine;

public class RecoverBuffer : BufferItem 
{
    // recover value = RecvPercent * maxHealth + RecvPoint
	public float RecvPercent;
	public int RecvPoint;
    public float RecvRate;

    #region PROPERTY

    public override EBufferType Type
    {
        get
        {
            return EBufferType.EBT_RECOVER;
        }
    }

    #endregion

    public override void SyncUpdate()
    {
        base.SyncUpdate();
        
        if(BActive && AccumTime > RecvRate)
        {
            // Recover the hp
            Health health = Target.GetComponent<Health>();
            if (health != null)
            {
                // For example, maxHealth 1000, RecvPercent 0.05 and RecvPoint 20 give 70. The int
                // cast truncates toward zero, so 70.9 becomes 70 and -12.5 becomes -12.
                float value = health.maxHealth * RecvPercent;

                // recover可以是负数,用以伤害
                value += RecvPoint;
                health.Recover((int)value);
            }

            AccumTime = 0.0f;
        }
    }

    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        // When the buffer is already running, only its remaining life is refreshed and the base
        // effect is not played again. A supplied life of 0 or more is used; otherwise the full
        // BufferDuration is used.
        if (EnableEffect && BActive)
		{
			if(bufferLife == null || bufferLife.Value < 0)
				BufferLife = BufferDuration;
			else
				BufferLife = bufferLife.Value;

            return;
        }
 
        base.PlayEffects(target, eventPos, bufferLife);

        if (EnableEffect)
        {
        }
    }
    
    public override void StopEffects()
    {
        if (EnableEffect)
        {
        }

        base.StopEffects();
    }
}
