/// <summary>
/// Abstract base for quality selectors whose hooks all do nothing by default; subclasses override
/// what they need, and InitQuality returns QL_Middle unless overridden.
/// </summary>
public abstract class ssGFXQualitySelector : UnityEngine.MonoBehaviour
{
    public virtual ssGFXQuality.EQualityLevel InitQuality
    {
        get { return ssGFXQuality.EQualityLevel.QL_Middle; }
    }

    public virtual void Initialize()
    {
    }

    public virtual void Tick()
    {
    }

    public virtual void OnAppPause(bool bPause)
    {
    }

    public virtual void OnEnterGameMode()
    { 
    }

    public virtual void OnExitGameMode(ssGFXQuality.Settings curSettings)
    {
    }
}
