/// <summary>
/// The button sounds; the value indexes ssAudioManager's button sound list.
/// </summary>
public enum BtnEffectType
{
    eBET_Click = 0,
    eBET_Select,
}
