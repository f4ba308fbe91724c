/// <summary>
/// Button sounds, by their line in Resources/LocalConfig/ButtonSFX (ssAudioManager.PlayButtonSfx).
/// </summary>
public enum BtnEffectType
{
    BET_Click = 0,
    BET_Page,
    BET_Back,
}
