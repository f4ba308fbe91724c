/// <summary>
/// An effect an animation event asks for: the pooled effect, the socket it plays at, whether it is the
/// stun marker, whether it follows the socket, and its playback speed.
/// </summary>
[System.Serializable]
public class AnimEffectInfo
{
    public PrefabCfg animEffectCfg;
    public string animEffectSocketName = "";
    public bool stun;
    public bool relative;
    public float playbackSpeed = 1f;
}
