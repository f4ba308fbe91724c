/// <summary>
/// The blood-copy battle HUD: its skill buttons follow the controlled hero's skills.
/// </summary>
public class BloodBattleUI : SkillButtonsUI
{
}
