/*
 * Aura that adds a defense delegate to each target's Health, lowering incoming physical or magic
 * attack by a fixed amount. Passive_Aura calls ApplyToTarget when a target enters range and
 * RemoveFromTarget when it leaves. Both find the same delegate by comparing with a new delegate to
 * AttackAvoid on this instance.
 */
using UnityEngine;

public class Passive_AuraAttackAvoid : Passive_Aura
{
    public float effectValue;
    public bool isPhysic = true;

    public override bool Init(Hero hero, HeroProfile profile)
    {
        if (!base.Init(hero, profile))
        {
            return false;
        }

        InitData();

        return true;
    }

    private void InitData()
    {
        if (skillData.readByFile)
        {
            SkillSettingParam param = null;
            GetDataByType(SkillEffectParamType.SPECIAL, ref param);

            if (param != null)
            {
                // Only the first value of the SPECIAL parameter is used as the reduction.
                effectValue = param.paramValueList[0];
            }
            else
            {
                Logger.LogError("Skill configuration does not have type ATTR_ENHANCE! Skill ID is: " + skillData.skillId.ToString());
            }
        }
        else if (skillData.hasSetting)
        {
            effectValue = skillData.settingData[0][0].value;
        }
        else
        {
            Logger.LogError("Skill has no configuration! skill id is: " + skillData.skillId.ToString());
        }
    }

    protected override int ApplyToTarget(GameObject target)
    {
        Health h = GetHealth(target);
        if (h != null)
        {
            bool isExist = false;
            foreach (DefenseDelegateInfo dt in h.defenseDelegateInfos)
            {
                // Delegate equality compares method and target object, so only this skill's own
                // AttackAvoid counts, and a target gets it once.
                if (dt.dlg == new DefenseDelegate(AttackAvoid))
                {
                    isExist = true;
                    break;
                }
            }

            if (!isExist)
            {
                DefenseDelegateInfo d = DefenseDelegateInfo.CreateInfo(AttackAvoid);
                h.defenseDelegateInfos.Add(d);
            }
        }

        // Returns 1 even when no Health was found, so the target is still tracked and later passed
        // to RemoveFromTarget.
        AddBuffEffect(target.transform);
        return 1;
    }

    protected override void RemoveFromTarget(GameObject target, int key)
    {
        if (target == null)
        {
            return;
        }

        Health h = GetHealth(target);
        if (h != null)
        {
            foreach (DefenseDelegateInfo d in h.defenseDelegateInfos)
            {
                if (d.dlg == new DefenseDelegate(AttackAvoid))
                {
                    h.defenseDelegateInfos.Remove(d);
                    // break is needed: the list has changed, and continuing the foreach would
                    // throw.
                    break;
                }
            }
        }

        RemoveBuffEffect(target.transform);
    }

    private void AttackAvoid(HurtDelegateParame param)
    {
        if (isPhysic)
        {
            float value = param.hurtInfo.damageValueInfo.phyAtkValue;
            // Floored at 0, e.g. 30 - 50 gives 0 and 80 - 50 gives 30.
            param.hurtInfo.damageValueInfo.phyAtkValue = Mathf.Max(0, value - effectValue);
        }
        else
        {
            float value = param.hurtInfo.damageValueInfo.magAtkValue;
            param.hurtInfo.damageValueInfo.magAtkValue = Mathf.Max(0, value - effectValue);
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
        // Falls back to the parent object's Health when the object itself has none.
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
