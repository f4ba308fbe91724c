/*
 * A damage-over-time buffer. When its skill data is read from file, it takes the attack ratio,
 * base attack and duration from the SPECIAL parameters, and adds the launching hero's magic attack
 * times the ratio to the base attack, with a floor of 0. SyncUpdate deals magic-only damage once
 * per DamageDeltaTime to a living target. The damage goes as an OnHurt message to the target's
 * child AI if one exists, or else to the target itself. AddBuffEffect stacks extra attack onto
 * later ticks and refreshes the duration.
 */
using UnityEngine;
using System;


public class PoisonBuffer : BufferItem {

    // attackValue = attackRatio * Launcher.MagicAttack + otherSetting
	public float attackRatio;
	public float attackValue;
	public float buffTime;
	/// <summary>
	/// Holds the per-tick attack. Only the file-read path sets it; otherwise it keeps its default
	/// of 0.
	/// </summary>
	private float originalAttack;
	
	public float DamageDeltaTime = 2.5f;	// 伤害计算间隔
    public override EBufferType Type
    {
        get { return EBufferType.EBT_POISON; }
    }

    public int additiveNumber;  // 叠加数量
    public float additiveAtkValue;  // 叠加后的新攻击力

    public override void InitBySkillDataAndDamage(SkillData _skillData, float damage)
    {
        base.InitBySkillDataAndDamage(_skillData, damage);

        // 初始化叠加效果
        additiveNumber = 0;
        additiveAtkValue = 0f;

        // skill 配置是从文件读取的
        if (skillData != null && skillData.readByFile == true)
        {
            if (skillData.IsContainEffect(SkillEffectParamType.SPECIAL) == false)
            {
                Logger.LogError("Skill configuration does not have type SPECIAL, SkillID is:" + skillData.skillId);
                return;
            }
            SkillSettingParam data = skillData.GetDataByType(SkillEffectParamType.SPECIAL);
            attackRatio = data.paramValueList[0];
            attackValue = data.paramValueList[1];
            buffTime = data.paramValueList[2];
            this.BufferDuration = buffTime;
            originalAttack = attackValue;

            // 魔攻影响的计算加在初始攻击力里头
            if (Launcher != null)
            {
                Hero launcherHero = Launcher.GetComponent<Hero>();

                if (launcherHero != null)
                {
                    // For example, attackValue 10, attackRatio 0.5 and a magic attack of 40 give a
                    // per-tick attack of 30.
                    float magicAddedValue = attackRatio * launcherHero.charProperty.GetValue(HeroAttrType.eHAT_MATK);
                    originalAttack += magicAddedValue;
                }
            }

            originalAttack = originalAttack < 0f ? 0f : originalAttack;
        }
    }

    public override void SyncUpdate()
    {
        base.SyncUpdate();

        Health health = Target.GetComponent<Health>();

        // Only attack the alive monsters or players
        if (health != null && health.dead == false)
        {
            if (AccumTime > DamageDeltaTime)
            {
                // Subtracting the interval instead of zeroing keeps the surplus, so 2.7 seconds
                // becomes 0.2 and ticks do not drift. At most one tick is dealt per call.
                AccumTime -= DamageDeltaTime;
            }
            else
            {
                return;
            }

            HurtInfo hurtInfo = new HurtInfo();
            hurtInfo.hurtDir = Target.transform.forward;
            hurtInfo.damageValueInfo.magAtkValue = originalAttack + additiveAtkValue;
            hurtInfo.damageValueInfo.phyAtkValue = 0f;
            hurtInfo.hurtDetail.SetDetailType(HurtDetailType.HDT_BuffAttack);
            
            AI ai = Target.transform.GetComponentInChildren<AI>();

            GameObject container = Target;
			if (ai != null) 
				container = ai.gameObject;
            container.SendMessage("OnHurt", hurtInfo);
        }
    }

    /// <summary>
    /// The first stack adds the full atkValue and each later stack adds 30% of it, up to maxNumber
    /// stacks. With atkValue 20 and maxNumber 3, the bonus grows by 20, 6 and 6 to 32. Calls past
    /// the cap add nothing but still refresh the duration.
    /// </summary>
    public void AddBuffEffect(float atkValue, int maxNumber)
    {
        // 加入叠加效果
        if (additiveNumber < maxNumber)
        {
            if (additiveNumber > 0)
            {
                atkValue *= 0.3f;
            }
            additiveAtkValue += atkValue;
            additiveNumber++;
        }

        // 重置BUFF时间
        ResetBuffTime(buffTime);

    }
}
