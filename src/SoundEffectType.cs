/// <summary>
/// Kinds of random battle sound effects (ssAudioManager.playEffect); no kind has clips yet.
/// </summary>
public enum SoundEffectType
{
    NONE = -1,
    COUNT,
}
