/*
 * A pickup item whose effect is a timed buff chosen by RecoverType. It asks ssBufferMgr to
 * activate the matching buffer on the hero, sets that buffer's tuning values, then calls the base
 * Affect.
 */
using UnityEngine;

public class ssEnhanceStatus : ssPickupItem
{
    public EnhanceType RecoverType;
    protected override void Affect( Hero TheHero)
    {
        if (RecoverType == EnhanceType.Enhance_Hp)
        {
			// When no buffer is returned or it has another type, the cast gives null and nothing
			// is configured; the same holds in the other two branches.
			RecoverBuffer RecoverItem = ssBufferMgr.Instance.ActiveBuffer(EBufferType.EBT_RECOVER,TheHero.gameObject) as RecoverBuffer;
			if (RecoverItem != null)
			{
				RecoverItem.BufferLife = 2.3f;
				RecoverItem.BufferDuration = 2.3f;
				RecoverItem.RecvPercent =0.15f;
				RecoverItem.RecvPoint = 0;
				RecoverItem.RecvRate = 0.5f;
			}
        }
        else if (RecoverType == EnhanceType.Enhance_Attack)
        {
			EnhanceAttackBuffer RecoverItem =  ssBufferMgr.Instance.ActiveBuffer(EBufferType.EBT_ENHANCE_ATTACK,TheHero.gameObject) as EnhanceAttackBuffer;
			if (RecoverItem != null) {
				RecoverItem.enhanceRatio = 0.5f;
			}
        }
		else if (RecoverType == EnhanceType.Enhance_Defense)
        {
			EnhanceDefenseBuffer RecoverItem =  ssBufferMgr.Instance.ActiveBuffer(EBufferType.EBT_ENHANCE_DEFENSE,TheHero.gameObject) as EnhanceDefenseBuffer;
			if (RecoverItem != null) {
					RecoverItem.enhanceRatio = 0.5f;
			}
        }
        // ssPickupItem.Affect has an empty body.
        base.Affect(TheHero);
    }
}
