/*
 * Passive skill that adds a fixed amount to one attribute of the owner hero for as long as it is
 * applied. Init reads the amount from the skill data and applies it. ApplyToHero and
 * RemoveFromHero share propKey, the key returned by the property system, so a remove must follow
 * an apply before a new value can be added.
 */
using UnityEngine;

public class Passive_AttributeEnhance : PassiveSkill
{
    public HeroAttrType attrType;
    public float enhanceValue;
    /// <summary>
    /// Zero or less means no value is on the hero; RemoveFromHero sets it back to 0.
    /// </summary>
    private int propKey;

    public override bool Init(Hero hero, HeroProfile profile)
    {
        base.Init(hero, profile);

        if (skillData == null)
        {
            Logger.LogError("SkillData is null!!");
        }

        if (skillData.skillLevel < 1)
        {
            return false;
        }

        InitData();

        ApplyToHero();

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
                // Only the first value of the ATTR_ENHANCE parameter is used.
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

    public override void SyncUpdate()
    {
    }

    public void ApplyToHero()
    {
        // The propKey check stops a second apply from stacking; eHAT_NONE means there is nothing to
        // change.
        if (attrType != HeroAttrType.eHAT_NONE && propKey <= 0)
        {
            propKey = ownerHero.charProperty.AddAdditionalValue(attrType, enhanceValue);
        }
    }

    public void RemoveFromHero()
    {
        if (attrType != HeroAttrType.eHAT_NONE && propKey > 0)
        {
            ownerHero.charProperty.RemoveAdditionalValue(attrType, propKey);
            propKey = 0;
        }
    }
}
