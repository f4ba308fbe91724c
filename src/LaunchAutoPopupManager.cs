/// <summary>
/// Keeps the popups that open by themselves at launch from being covered by other automatic
/// prompts (GuildBossReminderManager asks it before popping its reminders).
/// </summary>
public class LaunchAutoPopupManager : Singleton<LaunchAutoPopupManager>
{
    /// <summary>True while a popup is up, so an automatic prompt must wait.</summary>
    public bool IsPoped()
    {
        return Singleton<PopupManager>.Instance.hasAnyPopup();
    }
}
