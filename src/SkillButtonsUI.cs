using UnityEngine;

/// <summary>
/// The skill buttons of a battle HUD: which skill is being aimed, cleared when it is cancelled or cast.
/// </summary>
public class SkillButtonsUI : MonoBehaviour
{
    public ControlPanel skill0Btn;
    public ControlPanel skill1Btn;

    [HideInInspector]
    public sbyte preparedSkill = -2;

    public void ProcessPrepareSkill(sbyte skillIndex)
    {
        preparedSkill = skillIndex;
    }

    public void ProcessCancelPrepareSkill(sbyte skillIndex)
    {
        if (preparedSkill == skillIndex)
            preparedSkill = -2;
    }

    public void ProcessStartSkill(sbyte skillIndex)
    {
        if (preparedSkill == skillIndex)
            preparedSkill = -2;
    }
}
