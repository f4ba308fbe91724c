/*
 * Aura that adds a set amount to one attribute of each hero or AI in range and takes it off when
 * they leave. The key from AddAdditionalValue is returned to Passive_Aura, stored, and passed back
 * to RemoveAdditionalValue on removal.
 */
using UnityEngine;

public class Passive_AuraAttribute : Passive_Aura
{
    public HeroAttrType attrType;
    public float enhanceValue;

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
                enhanceValue = param.paramValueList[0];
            }
            else
            {
                Logger.LogError("Skill configuration does not have type ATTR_ENHANCE! Skill ID is: " + skillData.skillId.ToString());
            }
        }
        else if (skillData.hasSetting)
        {
            enhanceValue = skillData.settingData[0][0].value;
        }
        else
        {
            Logger.LogError("Skill has no configuration! skill id is: " + skillData.skillId.ToString());
        }
    }

    protected override int ApplyToTarget(GameObject target)
    {
        Hero hero = target.GetComponent<Hero>();
        // Hero is looked for on the target itself, AI also among its children; a hero wins if both
        // are present.
        AI ai = target.GetComponentInChildren<AI>();

        if (hero != null)
        {
            AddBuffEffect(hero.transform);
            // Targets already holding a value keep the enhanceValue they were given; a new value
            // reaches them only after they are removed and applied again.
            return hero.charProperty.AddAdditionalValue(attrType, enhanceValue);
        }
        else if (ai != null)
        {
            AddBuffEffect(ai.transform);
            return ai.charProperty.AddAdditionalValue(attrType, enhanceValue);
        }
        else
        {
            // 0 tells the base not to track the object, so it is tried again on each check.
            return 0;
        }
    }

    protected override void RemoveFromTarget(GameObject target, int key)
    {
        if (target == null)
        {
            return;
        }

        Hero hero = target.GetComponent<Hero>();
        AI ai = target.GetComponentInChildren<AI>();
        Transform t = null;

        if (hero != null)
        {
            t = hero.transform;
            hero.charProperty.RemoveAdditionalValue(attrType, key);
        }
        else if (ai != null)
        {
            t = ai.transform;
            ai.charProperty.RemoveAdditionalValue(attrType, key);
        }

        // t stays null when neither component is found, and RemoveBuffEffect returns on null.
        RemoveBuffEffect(t);
    }
}
