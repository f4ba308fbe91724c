/*
 * Deals periodic physical damage, scaled to maximum health, to a living hero that is not flying
 * and carries this buffer.
 */
using UnityEngine;

public class GroundDamageBuffer : BufferItem
{
    private float CurTime;
    public float AttackValue;
    public float DamageDeltaTime = 1f;

    private int _DamageRatio = 1;

    public GroundDamageBuffer()
    {

    }

    public override EBufferType Type
    {
        get { return EBufferType.EBT_GROUND_DAMAGE; }
    }

    public int DamageRatio
    {
        get { return _DamageRatio; }
        set { _DamageRatio = value; }
    }

    public override void PlayEffects(GameObject target, Vector3 eventPos, FloatCrypto bufferLife = null)
    {
        base.PlayEffects(target, eventPos, bufferLife);
        // Resetting the timer makes the first hit land one full DamageDeltaTime after the buffer
        // starts.
        this.CurTime = 0;
    }

    public override void SyncUpdate()
    {
        base.SyncUpdate();
        Health health = Target.GetComponent<Health>();
        Hero hero = Target.GetComponent<Hero>();
        // The timer only advances while the target is alive and is not a flying hero, so flight
        // pauses the countdown.
        if(health!=null && !health.dead && hero!=null && !hero.flyHero)
        {
            this.CurTime += GameUtil.getDeltaTime();
            if( this.CurTime > DamageDeltaTime)
            {
                // Subtracting instead of zeroing carries the overshoot into the next interval.
                CurTime -= DamageDeltaTime;
                HurtInfo info = new HurtInfo();
                info.hurtDir = Target.transform.forward;
                info.damageValueInfo.magAtkValue = 0;
                // AttackValue acts as a fraction of max health: 0.05 on 1000 max health sends 50
                // physical damage.
                info.damageValueInfo.phyAtkValue = this.AttackValue * health.maxHealth;
                info.hurtDetail.SetDetailType(HurtDetailType.HDT_SkillAttack);
                Target.SendMessage("OnHurt", info);
            }
        }
    }

    public override void StopEffects()
    {
        base.StopEffects();
    }
}
