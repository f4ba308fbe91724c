using UnityEngine;

/// <summary>
/// One active skill slot of a hero as set on its prefab: the skill item to spawn, its aiming (range
/// decals, control type and range) and its running duration and cooldown.
/// </summary>
[System.Serializable]
public class SkillInfo
{
    public GameObject SkillItemTemplate;
    public GameObject SkillRangePrefab;
    public string SkillRangeParentName = "";
    public float SkillRangeScaleX = 1f;
    public float SkillRangeScaleY = 1f;
    public float SkillControlRange;
    public SkillControlType ControlType = SkillControlType.SCT_None;
    public bool ToggleDurationTime;

    [HideInInspector]
    public GameObject SkillRangeObj;
    [HideInInspector]
    public GameObject SkillControlRangeObj;
    [HideInInspector]
    public float SkillCooldownTime;
    [HideInInspector]
    public float SkillCooldownTimeScale = 1f;
    [HideInInspector]
    public float SkillDurationTime;
    [HideInInspector]
    public bool IsLockedForAI;
}
