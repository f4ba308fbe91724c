/// <summary>
/// Kinds of parameters a skill's setting carries (SkillData.GetDataByType); SkillSetting names them
/// SkillAttributeType.
/// </summary>
public enum SkillEffectParamType
{
    SPECIAL,
    DURATION,
    ATK_RATIO,
    ATK_VALUE,
    ATTR_ENHANCE,
    BUFF_TIME,
    BUFF_VALUE,
    EXTRA,
}
