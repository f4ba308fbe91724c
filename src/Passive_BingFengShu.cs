/*
 * Adds a passive that strengthens the owner hero's hits against frozen targets. Init loads a ratio
 * and a flat bonus, then registers IncreaseAttackValue as a before-damage hook on the hero's
 * attack controller, so the scaling happens before damage is resolved. For each hit,
 * IsObjectFreezing decides whether the scaling applies.
 */
using UnityEngine;

public class Passive_BingFengShu : PassiveSkill
{
	public float attBuffRatio;

	public float attBuffBase;

	public Passive_BingFengShu()
	{
	}

	public override bool Init(Hero hero, HeroProfile profile)
	{
		// The base result is not checked. Setup stops only when the skill data is missing or its
		// level is below 1, and in that case no hook is registered.
		base.Init(hero, profile);
		if (this.skillData == null)
		{
			Logger.LogError("SkillData is null!!");
			return false;
		}
		if (this.skillData.skillLevel < 1)
		{
			return false;
		}
		this.InitData();
		this.ApplyToHero();
		return true;
	}

	private void InitData()
	{
		if (this.skillData.readByFile)
		{
			this.attBuffRatio = this.GetValueInData(SkillEffectParamType.ATK_RATIO, 0);
			this.attBuffBase = this.GetValueInData(SkillEffectParamType.ATK_VALUE, 0);
		}
		else if (this.skillData.hasSetting)
		{
			this.attBuffRatio = (float)this.skillData.settingData[0][0].value;
			this.attBuffBase = (float)this.skillData.settingData[0][1].value;
		}
		else
		{
			Logger.LogError("Skill has no configuration! skill id is: " + this.skillData.skillId);
		}
	}

	public override void SyncUpdate()
	{
	}

	private void ApplyToHero()
	{
		HurtDelegateInfo item = HurtDelegateInfo.CreateInfo(new HurtDelegate(this.IncreaseAttackValue), HurtDelegateType.HDT_BeforeDamage);
		this.ownerHero.playerAttackController.hurtDelegateInfos.Add(item);
	}

	private void IncreaseAttackValue(HurtDelegateParame param)
	{
		DamageValueInfo damageValueInfo = param.hurtInfo.damageValueInfo;
		if (this.IsObjectFreezing(param.receiver))
		{
			// The threshold skips damage types that are zero, so the flat bonus is not added to an
			// absent type. For example, 100 physical damage with a ratio of 0.2 and a base of 10
			// gives 100 * 1.2 + 10 = 130.
			if (damageValueInfo.phyAtkValue > 1E-06f)
			{
				damageValueInfo.phyAtkValue = damageValueInfo.phyAtkValue * (1f + this.attBuffRatio) + this.attBuffBase;
			}
			if (damageValueInfo.magAtkValue > 1E-06f)
			{
				damageValueInfo.magAtkValue = damageValueInfo.magAtkValue * (1f + this.attBuffRatio) + this.attBuffBase;
			}
		}
	}

	private bool IsObjectFreezing(GameObject obj)
	{
		// Heroes are checked through their controlled state. Any other object is treated as a
		// monster whose controlled-move controller sits in its children.
		Hero hero = obj.GetComponent<Hero>();
		if (hero != null)
		{
			if (hero.heroControlledState.ContType == ControlledType.CT_Freeze)
			{
				return true;
			}
		}
		else
		{
			MonsterControlledMoveController monsterController = obj.GetComponentInChildren<MonsterControlledMoveController>();
			if (monsterController != null && monsterController.ContType == ControlledType.CT_Freeze)
			{
				return true;
			}
		}
		return false;
	}
}
