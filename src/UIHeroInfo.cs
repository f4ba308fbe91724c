using UnityEngine;

/// <summary>
/// The hero detail popup (PopupTypes.ePT_HeroInfo): its header (HeroBaseInfo) shows the hero and
/// calls back here to refresh the page, play the grade-up effect or open the jewel page. Its skill
/// icons and rows show the hero's four skill slots; its soul buttons open the universal soul exchange.
/// </summary>
public class UIHeroInfo : PopupBase
{
    public static UIHeroInfo Instance;

    public HeroBaseInfo heroBaseInfo;
    public GameObject gradeUpEffect;
    public GameObject jewelPage;
    public HeroInfo_Health healthPart;
    public SkillToggle[] skillToggles;
    public SkillContainer[] skillRows;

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

    /// <summary>The hero shown (the one a skill upgrade asks for): its header, then a skill icon and row per slot
    /// (1..4), the skill's id its category * 10 + the slot, its level capped by the hero's.</summary>
    public void RefreshHeroInfo(HeroProfile profile)
    {
        Singleton<PlayerProfile>.Instance.SelectedHeroId = profile.heroId;
        if (heroBaseInfo != null)
            heroBaseInfo.RefreshHeroInfo(profile);
        for (int i = 0; i < skillRows.Length; i++)
        {
            int slot = i + 1;
            int skillId = profile.baseData.iCategory * 10 + slot;
            skillToggles[i].SetInfo(profile, skillId, slot);
            skillRows[i].setInfo(skillId, slot, profile.heroId, profile.skillDict[slot], profile.level, skillToggles[i].isLocked ? "locked" : string.Empty);
            skillRows[i].refresh();
        }
    }

    /// <summary>Universal soul fragments into universal souls.</summary>
    public void OnSoulCompoundClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_UniversalSoulChange, new UniversalSoulParam(true, heroBaseInfo.heroProfile));
    }

    /// <summary>Universal souls into the shown hero's pieces.</summary>
    public void OnSoulExchangeClick()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_UniversalSoulChange, new UniversalSoulParam(false, heroBaseInfo.heroProfile));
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
