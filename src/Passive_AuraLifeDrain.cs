/*
 * Grants an aura that lets each affected unit heal from its own physical hits. When the aura
 * applies to a target, an after-damage LifeDrain hook is added to that target's player or monster
 * attack controller, at most once per controller. Removal finds the same hook and takes it out,
 * and both paths are paired with the base buff-effect calls. LifeDrain reads effectValue, which
 * InitData loads during Init; if Init fails, effectValue stays 0 and every drain heals nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Passive_AuraLifeDrain : Passive_Aura
{
	/// <summary>
	/// Fraction of the physical attack value that is returned as healing. It stays 0 until InitData
	/// sets it.
	/// </summary>
	public float effectValue;

	public Passive_AuraLifeDrain()
	{
	}

	public override bool Init(Hero hero, HeroProfile profile)
	{
		bool result;
		// When the base aura setup fails, InitData is skipped and effectValue keeps its default of
		// 0.
		if (!base.Init(hero, profile))
		{
			result = false;
		}
		else
		{
			this.InitData();
			result = true;
		}
		return result;
	}

	private void InitData()
	{
		// File-driven data takes the first value of the ATTR_ENHANCE parameter; otherwise the
		// first entry of the first setting row is used. With neither source, only an error is
		// logged and effectValue is left unchanged.
		if (this.skillData.readByFile)
		{
			SkillSettingParam skillSettingParam = null;
			this.GetDataByType(SkillEffectParamType.ATTR_ENHANCE, ref skillSettingParam);
			if (skillSettingParam != null)
			{
				this.effectValue = (float)skillSettingParam.paramValueList[0];
			}
			else
			{
				Logger.LogError("Skill configuration does not have type ATTR_ENHANCE! Skill ID is: " + this.skillData.skillId);
			}
		}
		else if (this.skillData.hasSetting)
		{
			this.effectValue = (float)this.skillData.settingData[0][0].value;
		}
		else
		{
			Logger.LogError("Skill has no configuration! skill id is: " + this.skillData.skillId);
		}
	}

	protected override int ApplyToTarget(GameObject target)
	{
		// The player controller is looked up on the target itself, but the monster controller is
		// searched in its children. A target with a player controller never reaches the monster
		// branch.
		PlayerAttackController playerAttackController = target.GetComponent<PlayerAttackController>();
		MonsterAttackMoveController monsterAttackMoveController = target.GetComponentInChildren<MonsterAttackMoveController>();
		Transform effectTransform = null;
		if (playerAttackController != null)
		{
			bool hasLifeDrain = false;
			foreach (HurtDelegateInfo info in playerAttackController.hurtDelegateInfos)
			{
				// Delegate equality compares the target instance and the method, so a freshly
				// built delegate matches one registered earlier by this same aura object. This
				// check keeps the hook from being added twice.
				if (info.dlg == new HurtDelegate(this.LifeDrain))
				{
					hasLifeDrain = true;
					break;
				}
			}
			if (!hasLifeDrain)
			{
				// effectTransform stays null when the hook already exists, so AddBuffEffect receives
				// null on repeat application.
				effectTransform = playerAttackController.transform;
				HurtDelegateInfo item = HurtDelegateInfo.CreateInfo(new HurtDelegate(this.LifeDrain), HurtDelegateType.HDT_AfterDamage);
				playerAttackController.hurtDelegateInfos.Add(item);
			}
		}
		else if (monsterAttackMoveController != null)
		{
			bool hasLifeDrain = false;
			foreach (HurtDelegateInfo info in monsterAttackMoveController.hurtDelegateInfo)
			{
				if (info.dlg == new HurtDelegate(this.LifeDrain))
				{
					hasLifeDrain = true;
					break;
				}
			}
			if (!hasLifeDrain)
			{
				effectTransform = monsterAttackMoveController.transform;
				HurtDelegateInfo item = HurtDelegateInfo.CreateInfo(new HurtDelegate(this.LifeDrain), HurtDelegateType.HDT_AfterDamage);
				monsterAttackMoveController.hurtDelegateInfo.Add(item);
			}
		}
		// This runs even when the target has neither controller, and then the effect transform is
		// null. The method returns 1 on every path.
		base.AddBuffEffect(effectTransform);
		return 1;
	}

	protected override void RemoveFromTarget(GameObject target, int key)
	{
		if (target == null)
		{
			return;
		}
		PlayerAttackController playerAttackController = target.GetComponent<PlayerAttackController>();
		MonsterAttackMoveController monsterAttackMoveController = target.GetComponentInChildren<MonsterAttackMoveController>();
		Transform effectTransform = null;
		if (playerAttackController != null)
		{
			foreach (HurtDelegateInfo info in playerAttackController.hurtDelegateInfos)
			{
				if (info.dlg == new HurtDelegate(this.LifeDrain))
				{
					// Each removal inside the foreach is followed at once by break, so the
					// enumerator is never advanced after the list has changed.
					playerAttackController.hurtDelegateInfos.Remove(info);
					effectTransform = playerAttackController.transform;
					break;
				}
			}
		}
		else if (monsterAttackMoveController != null)
		{
			foreach (HurtDelegateInfo info in monsterAttackMoveController.hurtDelegateInfo)
			{
				if (info.dlg == new HurtDelegate(this.LifeDrain))
				{
					monsterAttackMoveController.hurtDelegateInfo.Remove(info);
					effectTransform = monsterAttackMoveController.transform;
					break;
				}
			}
		}
		base.RemoveBuffEffect(effectTransform);
	}

	private void LifeDrain(HurtDelegateParame param)
	{
		// Skill attacks are excluded, so only ordinary hits drain.
		if (param.hurtInfo.hurtDetail.GetDetailType(HurtDetailType.HDT_SkillAttack))
		{
			return;
		}
		// Only the physical part counts, and the result is truncated. For example, a phyAtkValue
		// of 120 with an effectValue of 0.15 gives 18, while any product under 1 becomes 0 and
		// heals nothing.
		float drain = param.hurtInfo.damageValueInfo.phyAtkValue;
		drain *= this.effectValue;
		int healAmount = (int)drain;
		// Healing goes to the sender of the hurt event.
		Health health = this.GetHealth(param.sender);
		if (health != null && healAmount > 0)
		{
			health.Recover(healAmount);
		}
	}

	private Health GetHealth(GameObject obj)
	{
		if (obj == null)
		{
			Logger.LogError("HurtDelegateParame's sender is null!!");
			return null;
		}
		Health health = obj.GetComponent<Health>();
		// Falls back to the direct parent, one level only, when the sending object has no Health
		// of its own.
		if (health == null && obj.transform.parent != null)
		{
			health = obj.transform.parent.GetComponent<Health>();
		}
		if (health == null)
		{
			Logger.LogError("Can not get Health component from GameObject!!");
		}
		return health;
	}
}
