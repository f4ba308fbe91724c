using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A unit's hit points. OnDamage lands a hit: the attacker's before-damage hooks and the defender's
/// defence hooks may change the attack values, immunities drop the kinds they block, the unit's
/// defences reduce what is left, and the after-damage hooks see the result.
/// </summary>
public class Health : MonoBehaviour
{
    public float maxHealth = 100f;
    [HideInInspector]
    public bool dead;
    [HideInInspector]
    public bool realDead;
    [HideInInspector]
    public bool isPhysicalImmune;
    [HideInInspector]
    public bool isMagicalImmune;
    [HideInInspector]
    public bool isLongRangeImmune;
    [HideInInspector]
    public bool hasEndureHealth;
    [HideInInspector]
    public List<DefenseDelegateInfo> defenseDelegateInfos = new List<DefenseDelegateInfo>();
    [HideInInspector]
    public CharProperty charProperty;

    private float curHealth = -1f;
    private bool isVisible = true;

    public float health
    {
        get
        {
            if (curHealth < 0f)
                curHealth = maxHealth;
            return curHealth;
        }
        set
        {
            curHealth = Mathf.Clamp(value, 0f, maxHealth);
            if (curHealth <= 0f && !dead)
                Die();
        }
    }

    public bool IsVisible
    {
        get { return isVisible; }
        set { isVisible = value; }
    }

    void OnBecameVisible()
    {
        isVisible = true;
    }

    void OnBecameInvisible()
    {
        isVisible = false;
    }

    /// <summary>
    /// Lands a hit; damage gets what was taken off. False when nothing landed (dead, or all blocked).
    /// </summary>
    public bool OnDamage(HurtInfo hurtInfo, ref float damage)
    {
        damage = 0f;
        if (dead || hurtInfo == null)
            return false;

        HurtDelegateParame param = new HurtDelegateParame();
        param.hurtInfo = hurtInfo;
        param.sender = hurtInfo.hurter;
        param.receiver = gameObject;

        RunHurtDelegates(hurtInfo, param, HurtDelegateType.HDT_BeforeDamage);
        foreach (DefenseDelegateInfo info in defenseDelegateInfos.ToArray())
        {
            if (info != null && info.dlg != null)
                info.dlg(param);
        }

        DamageValueInfo value = hurtInfo.damageValueInfo;
        float phy = Mathf.Max(0f, value.phyAtkValue);
        float mag = Mathf.Max(0f, value.magAtkValue);
        if (isLongRangeImmune && hurtInfo.hurtDetail.GetDetailType(HurtDetailType.HDT_RemoteAttack))
        {
            phy = 0f;
            mag = 0f;
        }
        if (isPhysicalImmune)
            phy = 0f;
        if (isMagicalImmune)
            mag = 0f;

        if (charProperty != null)
        {
            phy *= 1f - charProperty.GetDefenseReduction(HeroAttrType.eHAT_PDEF);
            mag *= 1f - charProperty.GetDefenseReduction(HeroAttrType.eHAT_MDEF);
        }

        float total = phy + mag;
        if (total <= 0f)
            return false;

        float before = health;
        health = before - total;
        damage = before - health;

        RunHurtDelegates(hurtInfo, param, HurtDelegateType.HDT_AfterDamage);
        return true;
    }

    void RunHurtDelegates(HurtInfo hurtInfo, HurtDelegateParame param, HurtDelegateType type)
    {
        foreach (HurtDelegateInfo info in hurtInfo.hurtDelegateInfos.ToArray())
        {
            if (info != null && info.hdType == type && info.dlg != null)
                info.dlg(param);
        }
    }

    /// <summary>
    /// Sets a new max; the current health keeps its share of the max (a full unit stays full).
    /// </summary>
    public void ResetMaxHealth(float newMax)
    {
        float ratio = (curHealth < 0f || maxHealth <= 0f) ? 1f : curHealth / maxHealth;
        maxHealth = newMax;
        curHealth = newMax * ratio;
    }

    /// <summary>
    /// Heals; a negative value damages (it can kill).
    /// </summary>
    public void Recover(int value)
    {
        if (dead)
            return;
        health = health + value;
    }

    public void ForceDie()
    {
        curHealth = 0f;
        Die();
    }

    void Die()
    {
        dead = true;
        realDead = true;
        BufferContainer buffers = GetComponent<BufferContainer>();
        if (buffers != null)
            buffers.StopAll();
    }

    /// <summary>
    /// Back to full health and alive (pooled units).
    /// </summary>
    public void Reset()
    {
        dead = false;
        realDead = false;
        isPhysicalImmune = false;
        isMagicalImmune = false;
        isLongRangeImmune = false;
        hasEndureHealth = false;
        curHealth = maxHealth;
    }
}
