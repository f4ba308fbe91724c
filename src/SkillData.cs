using System.Collections.Generic;

/// <summary>
/// One skill of a unit at its level: slot ids 1..4 of the hero (the level comes from the hero's
/// profile), and the parameter groups of its SkillSetting worked out for that level
/// (value + grow × (level - 1)).
/// </summary>
public class SkillData
{
    public class SettingValue
    {
        public float value;
    }

    public int skillId;
    public int skillLevel = 1;
    public float cooldownTime;
    public bool readByFile;
    public bool hasSetting;
    public List<SettingValue[]> settingData = new List<SettingValue[]>();

    private Dictionary<SkillEffectParamType, SkillSettingParam> effectParams = new Dictionary<SkillEffectParamType, SkillSettingParam>();

    /// <summary>
    /// id is a slot (1..4) or a full skill id (category × 10 + slot); a unit without a profile has level 1.
    /// </summary>
    public void Init(int id, HeroProfile profile)
    {
        int slot = id % 10;
        skillId = id;
        skillLevel = 1;
        if (profile != null)
        {
            if (id < 10 && profile.baseData != null)
                skillId = profile.baseData.iCategory * 10 + id;
            int level;
            if (profile.skillDict != null && profile.skillDict.TryGetValue(slot, out level))
                skillLevel = level;
            else
                skillLevel = 0;
        }
    }

    public void SetSetting(SkillSetting setting)
    {
        settingData.Clear();
        effectParams.Clear();
        if (setting == null || setting.skillTypes == null)
            return;

        int grows = skillLevel > 1 ? skillLevel - 1 : 0;
        foreach (_SkillType skillType in setting.skillTypes)
        {
            SkillSettingParam param = new SkillSettingParam();
            param.type = skillType.skillAttributeType;
            int count = skillType.skillParams != null ? skillType.skillParams.Length : 0;
            SettingValue[] values = new SettingValue[count];
            for (int i = 0; i < count; i++)
            {
                _SkillParam p = skillType.skillParams[i];
                float value = ParseFloat(p.paramValue) + ParseFloat(p.paramGrow) * grows;
                values[i] = new SettingValue { value = value };
                param.paramValueList.Add(value);
            }
            settingData.Add(values);
            effectParams[param.type] = param;
        }
        hasSetting = settingData.Count > 0;
        readByFile = hasSetting;
    }

    static float ParseFloat(string s)
    {
        float v;
        if (string.IsNullOrEmpty(s) || !float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v))
            return 0f;
        return v;
    }

    public bool IsContainEffect(SkillEffectParamType type)
    {
        return effectParams.ContainsKey(type);
    }

    public SkillSettingParam GetDataByType(SkillEffectParamType type)
    {
        SkillSettingParam param;
        effectParams.TryGetValue(type, out param);
        return param;
    }
}
