using UnityEngine;

/// <summary>
/// A skill button of the battle HUD, with the drag-aim controller that goes with it.
/// </summary>
public class ControlPanel : MonoBehaviour
{
    public SkillController skillController;
}
