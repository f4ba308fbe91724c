using UnityEngine;

/// <summary>
/// A hero's passive skill, made from one of the hero's PassiveSkillPrebs. Init gives it its owner and
/// its SkillData (the skill's level from the hero profile, its parameters from the SkillSetting on the
/// prefab); the hero ticks it every sync frame.
/// </summary>
public class PassiveSkill : MonoBehaviour
{
    public int skillId;

    protected SkillData skillData;
    protected Hero ownerHero;

    public virtual bool Init(Hero hero, HeroProfile profile)
    {
        ownerHero = hero;
        skillData = new SkillData();
        skillData.Init(skillId, profile);
        SkillSetting setting = GetComponent<SkillSetting>();
        if (setting != null)
            skillData.SetSetting(setting);
        return true;
    }

    public virtual void SyncUpdate()
    {
    }

    public static void InitEffectPool(PrefabCfg cfg)
    {
        if (cfg != null && cfg.template != null)
            cfg.Init();
    }

    /// <summary>
    /// The idx-th value of a parameter group, or 0 when the skill has no such group or value.
    /// </summary>
    public float GetValueInData(SkillEffectParamType type, int idx)
    {
        SkillSettingParam param = skillData != null ? skillData.GetDataByType(type) : null;
        if (param == null || idx < 0 || idx >= param.paramValueList.Count)
            return 0f;
        return param.paramValueList[idx];
    }

    public void GetDataByType(SkillEffectParamType type, ref SkillSettingParam param)
    {
        param = skillData != null ? skillData.GetDataByType(type) : null;
    }
}
