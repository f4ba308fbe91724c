using UnityEngine;

/// <summary>
/// The graphics quality level (lower numbers are richer): effects and scene details pick their
/// variant by it. The selector on the object gives the starting level.
/// </summary>
public class ssGFXQuality : MonoBehaviour
{
    public enum EQualityLevel
    {
        QL_Ultra = 0,
        QL_VeryHigh = 1,
        QL_Middle = 2,
        QL_Low = 3,
        QL_VeryLow = 4,
    }

    /// <summary>
    /// The settings in force for a level.
    /// </summary>
    public class Settings
    {
        public EQualityLevel level;
    }

    private static ssGFXQuality instance;

    public static ssGFXQuality Instance
    {
        get
        {
            if (instance == null)
                instance = new GameObject("ssGFXQuality").AddComponent<ssGFXQuality>();
            return instance;
        }
    }

    private Settings current = new Settings { level = EQualityLevel.QL_Middle };

    public EQualityLevel CurrentLevel
    {
        get { return current.level; }
        set { current.level = value; }
    }

    void Awake()
    {
        instance = this;
        ssGFXQualitySelector selector = GetComponent<ssGFXQualitySelector>();
        if (selector != null)
            current.level = selector.InitQuality;
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }
}
