using System.Collections.Generic;

/// <summary>
/// The values of one parameter group of a skill, at the skill's level.
/// </summary>
public class SkillSettingParam
{
    public SkillEffectParamType type;
    public List<float> paramValueList = new List<float>();
}
