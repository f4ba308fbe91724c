using UnityEngine;

/// <summary>
/// The hero detail popup (PopupTypes.ePT_HeroInfo): its header (HeroBaseInfo) shows the hero and
/// calls back here to refresh the page, play the grade-up effect or open the jewel page.
/// </summary>
public class UIHeroInfo : PopupBase
{
    public static UIHeroInfo Instance;

    public HeroBaseInfo heroBaseInfo;
    public GameObject gradeUpEffect;
    public GameObject jewelPage;
    public HeroInfo_Health healthPart;

    public UIHeroInfo() : base(PopupTypes.ePT_HeroInfo)
    {
    }

    void Awake()
    {
        Instance = this;
    }

    /// <summary>The hero screen is the way into the features under the hero button: their new-feature marks go.</summary>
    public override void init(PopupParam param)
    {
        foreach (EFucGuideType feature in new[] { EFucGuideType.ENHANCE, EFucGuideType.PUTON_CLOTH, EFucGuideType.GODARM, EFucGuideType.SYNTHETIC, EFucGuideType.ENHANCE_EUIP })
            FunctionGuide.SetClick(feature);
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    public void RefreshHeroInfo(HeroProfile profile)
    {
        if (heroBaseInfo != null)
            heroBaseInfo.RefreshHeroInfo(profile);
    }

    /// <summary>Restarts the grade-up effect object.</summary>
    public void PlayGradeUpEffect()
    {
        if (gradeUpEffect != null)
        {
            gradeUpEffect.SetActive(false);
            gradeUpEffect.SetActive(true);
        }
    }

    /// <summary>Shows the hero's jewel page.</summary>
    public void OnJewelClick()
    {
        if (jewelPage != null)
            jewelPage.SetActive(true);
    }
}
