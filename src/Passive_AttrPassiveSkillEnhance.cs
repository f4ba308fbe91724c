/*
 * Aura that strengthens one aura or attribute passive on each hero in range and reverts it when
 * the hero leaves. Passive_Aura finds the targets and calls ApplyToTarget and RemoveFromTarget.
 * This class looks through the hero's passives in a fixed order: life-drain aura, then attribute
 * aura, then attribute enhance, and it changes only the first one found. Apply and remove take the
 * same path, so a change made on entry is undone on exit as long as the hero's passives stay the
 * same.
 */
using UnityEngine;

public class Passive_AttrPassiveSkillEnhance : Passive_Aura
{
    public float enhanceRatio;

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
            GetDataByType(SkillEffectParamType.ATTR_ENHANCE, ref param);

            if (param != null)
            {
                // Only the first value of the ATTR_ENHANCE parameter is used as the ratio.
                enhanceRatio = param.paramValueList[0];
            }
            else
            {
                Logger.LogError("Skill configuration does not have type ATTR_ENHANCE! Skill ID is: " + skillData.skillId.ToString());
            }
        }
        else if (skillData.hasSetting)
        {
            enhanceRatio = skillData.settingData[0][0].value;
        }
        else
        {
            Logger.LogError("Skill has no configuration! skill id is: " + skillData.skillId.ToString());
        }
    }


    protected override int ApplyToTarget(GameObject target)
     {
        Hero hero = target.GetComponent<Hero>();
        if (hero != null)
        {
            if (ApplyEffect(hero))
            {
                AddBuffEffect(hero.transform);
                // Key 1 makes the base track the hero; 0 means nothing was changed, so the hero is
                // tried again on the next check.
                return 1;
            }
        }
        return 0;
     }

    protected override void RemoveFromTarget(GameObject target, int key)
    {
        if (target == null)
        {
            return;
        }

        Hero hero = target.GetComponent<Hero>();
        Transform t = null;
        if (hero != null)
        {
            t = hero.transform;
            RemoveEffect(hero);
            RemoveBuffEffect(t);
        }
    }

    private Passive_AuraLifeDrain GetPassiveSkill_ALD(Hero hero)
    {
        foreach (PassiveSkill skill in hero.PassiveSkills)
        {
            Passive_AuraLifeDrain ps_ald = skill as Passive_AuraLifeDrain;
            if (ps_ald != null)
                return ps_ald;
        }
        return null;
    }
    private Passive_AuraAttribute GetPassiveSkill_AA(Hero hero)
    {
        foreach (PassiveSkill skill in hero.PassiveSkills)
        {
            Passive_AuraAttribute ps_aa = skill as Passive_AuraAttribute;
            if (ps_aa != null)
                return ps_aa;
        }
        return null;
    }
    private Passive_AttributeEnhance GetPassiveSkill_AE(Hero hero)
    {
        foreach (PassiveSkill skill in hero.PassiveSkills)
        {
            Passive_AttributeEnhance ps_ae = skill as Passive_AttributeEnhance;
            if (ps_ae != null)
                return ps_ae;
        }
        return null;
    }
    private bool ApplyEffect(Hero hero)
    {
        Passive_AuraLifeDrain ps_ald = GetPassiveSkill_ALD(hero);
        if (ps_ald != null)
        {
            // Multiplied here and divided on removal, e.g. with ratio 0.5 a value of 10 becomes 15
            // and then 10 again.
            ps_ald.effectValue *= (1.0f + enhanceRatio);
            return true;
        }

        Passive_AuraAttribute ps_aa = GetPassiveSkill_AA(hero);
        if (ps_aa != null)
        {
            // Clearing the attribute aura's target list takes its current bonus off every target,
            // so its next check applies the changed enhanceValue.
            ps_aa.ClearList();
            // Adds 1 + enhanceRatio rather than scaling; RemoveEffect subtracts the same amount.
            ps_aa.enhanceValue += 1.0f + enhanceRatio;
            return true;
        }

        Passive_AttributeEnhance ps_ae = GetPassiveSkill_AE(hero);
        if (ps_ae != null)
        {
            ps_ae.enhanceValue *= (1.0f + enhanceRatio);
            // RemoveFromHero resets propKey to 0. ApplyToHero only adds while propKey is 0 or
            // less, so it can then put the new value on the hero.
            ps_ae.RemoveFromHero();
            ps_ae.ApplyToHero();
            return true;
        }

        return false;
    }

    private void RemoveEffect(Hero hero)
    {
        Passive_AuraLifeDrain ps_ald = GetPassiveSkill_ALD(hero);
        if (ps_ald != null)
        {
            ps_ald.effectValue /= (1.0f + enhanceRatio);
            return;
        }

        Passive_AuraAttribute ps_aa = GetPassiveSkill_AA(hero);
        if (ps_aa != null)
        {
            ps_aa.ClearList();
            ps_aa.enhanceValue -= 1.0f + enhanceRatio;
            return;
        }

        Passive_AttributeEnhance ps_ae = GetPassiveSkill_AE(hero);
        if (ps_ae != null)
        {
            ps_ae.enhanceValue /= (1.0f + enhanceRatio);
            ps_ae.RemoveFromHero();
            ps_ae.ApplyToHero();
            return;
        }
    }
}
