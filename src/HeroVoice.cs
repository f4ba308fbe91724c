using UnityEngine;

/// <summary>
/// A hero's voice lines; PlayVoice plays the clip for the moment (appear, kill, first battle...),
/// named "&lt;voicePrefix&gt;_&lt;type&gt;".
/// </summary>
public class HeroVoice : MonoBehaviour
{
    public string voicePrefix = "";

    [HideInInspector]
    public HeroVoiceType lastVoice;

    public void PlayVoice(HeroVoiceType type)
    {
        lastVoice = type;
        ssAudioManager.PlaySfx(voicePrefix + "_" + type.ToString());
    }
}
