/// <summary>
/// How a skill is aimed: not at all, by direction, at a position or at a target.
/// </summary>
public enum SkillControlType
{
    SCT_None,
    SCT_Direction,
    SCT_Position,
    SCT_Target,
}
