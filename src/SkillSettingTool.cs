/*
 * Serializable inspector data that pairs a skill id with attribute types, each holding parameters
 * whose values and growth are stored as strings.
 */
using UnityEngine;
using SkillAttributeType = SkillEffectParamType;

[System.Serializable]
public class _SkillParam
{
    public int isMultiple;
    public string paramValue;
    public string paramGrow;
}

[System.Serializable]
public class _SkillType
{
    public SkillAttributeType skillAttributeType;
    public _SkillParam[] skillParams;
}

public class SkillSetting : MonoBehaviour
{
    public int skillId = 0;
    public _SkillType[] skillTypes;
}
