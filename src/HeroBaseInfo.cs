/*
 * Drives a hero detail panel. It draws the hero's profession icon, level, name, stars, grade bonus
 * label, name colour and equipment slots from `heroProfile`, and it asks the server for a grade-up
 * or a one-key equip. `UpgradeGrade` records power, life and enchant points before the request so
 * that `PlayGradeUp` can show a before/after popup 0.7 seconds after the reply. `FastEquip`
 * records which slots were lacking, and `GameResponseWearEquipAll` uses that list to play
 * staggered equip effects. The class also registers tutorial step callbacks with `ssGuideMgr` in
 * `Start` and removes them in `OnDestroy`, and it exposes the live component through a static
 * `Instance`.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Games.GlobeDefine;
using JaldeLio;
using JaldeLio.Table;

public class HeroBaseInfo : MonoBehaviour {

    public UISprite sprHeroType;
    public UILabel lblLevel;
    public UILabel lblHeroName;
    public UISprite[] sprStars;
    public UILabel lblStepStar;

    public EquipSlot[] equipSlots;

    public UILabel lblPlus;

    [HideInInspector]
    public int currentSlot = 1;

    public UIButton btnUpgradeGrade;

	// for guide.
	[HideInInspector]
	public static int GuideSlotIndex = -1;
    public Transform jewelButtonTrans;
    public GameObject objFastEquip;
    public GameObject objHintForUpgradeGrade;

    public HeroProfile heroProfile;
    /// <summary>
    /// `powerValueBefore`, `lifeValueBefore` and `enchantPoints` are captured in `UpgradeGrade`
    /// before the request is sent, so `PlayGradeUp` can pair them with the values after the
    /// grade-up.
    /// </summary>
    private int powerValueBefore;
    private int lifeValueBefore;
    private float enchantPoints; 
    private static HeroBaseInfo instance;
	/// <summary>
	/// 1-based slot numbers that were empty or held unowned equipment when `FastEquip` ran.
	/// `GameResponseWearEquipAll` reads this list and then clears it.
	/// </summary>
	private List<int> tempEquipSlotIndex = new List<int>();
    /// <summary>
    /// Set by the guide's one-key-equip special event and consumed once by the next
    /// `GameResponseWearEquipAll`.
    /// </summary>
    private bool guideOneKeyForAdvace = false;

    /// <summary>
    /// Pending popup parameters. The delayed `Invoke` handlers show them and then null them, so a
    /// repeated call shows nothing.
    /// </summary>
    private HeroEquipLevelUpPopupParam equipUpParam = null;
    private HeroEquipLevelUpAndUnlockpParam equipUpUnlockParam = null;

    public static HeroBaseInfo Instance { get { return instance; } }

	/// <summary>
	/// `heroProfile` must already be assigned here, because `RefreshHeroInfo` dereferences it
	/// straight away. The step callbacks are registered before `trigerGuide` starts any guide
	/// branch.
	/// </summary>
	void Start () {
        instance = this;
		RefreshHeroInfo();
        registerGuideCallbcak();
        trigerGuide();
	}

    void OnDestroy()
    {
        // Clears the static only if it still points at this component, so a newer panel that has
        // already replaced it keeps its reference.
        if (instance == this)
        {
            instance = null;
        }
        unregisterGuideCallback();
    }

    public void OnBackClick()
    {
        Singleton<PopupManager>.Instance.ClosePopupTo(PopupTypes.ePT_HeroInfo);
        Singleton<PopupManager>.Instance.CloseCurrentPopup();
    }

    /// <summary>
    /// Public entry point for showing another hero: it stores the profile and then redraws
    /// everything.
    /// </summary>
    public void RefreshHeroInfo(HeroProfile profile)
    {
        heroProfile = profile;
        RefreshHeroInfo();
    }

	private void RefreshHeroInfo()
	{
		RefreshHeroBaseInfo();
        HintUpgradeGrade();
	}

	private void RefreshHeroBaseInfo()
	{
        // The GUID's low section serves both as the number in the name localization key and as the
        // hero ID in outgoing packets.
        int mostByte = (int)heroProfile.m_GUID.GetLowSection();
        string type = string.Empty;
        int detailType = heroProfile.baseData.iType;
        // A profession value outside the three cases leaves the sprite name empty.
        switch (detailType)
        {
            case (int)HeroProfession.HP_STRENGTH:
                type = "hero_liliangicon";
                break;
            case (int)HeroProfession.HP_AGILITY:
                type = "hero_minjieicon";
                break;
            case (int)HeroProfession.HP_INTELLENGENCE:
                type = "hero_zhiliicon";
                break;
        }
		sprHeroType.spriteName = type;

        lblLevel.text = "Lv." + heroProfile.level.ToString();

        // `D2` pads to at least two digits: 7 gives "HeroName_ID_07" and 123 gives
        // "HeroName_ID_123".
        string heroName = string.Format("HeroName_ID_{0:D2}", mostByte);
        string newName = Localization.Get(heroName);
        lblHeroName.text = newName;

        // The first `star` sprites are shown and the rest are hidden. For example, star 3 with
        // five sprites activates indices 0–2.
        for (int i = 0; i < sprStars.Length; ++i)
        {
            if (i < heroProfile.star)
            {
                sprStars[i].gameObject.SetActive(true);
                sprStars[i].spriteName = "hero_star";
            }
            else
            {
                sprStars[i].gameObject.SetActive(false);
            }
        }

        // The step suffix appears only for 3 or 4 stars with a positive `stepStar`. Because star
        // is at least 3, `star - 1` indexes a lit star, and the label sits 15 units to its right.
        if (heroProfile.stepStar > 0 && heroProfile.star >= 3 && heroProfile.star < 5)
        {
            lblStepStar.gameObject.SetActive(true);
            lblStepStar.text = string.Format("(+{0})", heroProfile.stepStar);
            var pos = sprStars[heroProfile.star - 1].transform.localPosition;
            pos.x += 15;
            lblStepStar.transform.localPosition = pos;
        }
        else
        {
            lblStepStar.gameObject.SetActive(false);
        }
        
        // Slot ids are 1-based and map to `equipSlots[slotId - 1]`, so the array needs at least
        // `MAX_EQUIP_SLOT_NUM` entries.
        for (int slotId = 1; slotId <= ProfileConst.MAX_EQUIP_SLOT_NUM; ++slotId)
        {
            RefreshEquipSlot(slotId);
        }

        // The bonus label is hidden first and then shown for some grade bands. Grade 3 gives +1;
        // grades 5–6 give +1 and +2; grades 8–11 give +1 to +4. Grades 4, 7, 12 and any others
        // stay hidden.
        lblPlus.gameObject.SetActive(false);
        if (heroProfile.grade == 3)
        {
            lblPlus.gameObject.SetActive(true);
            lblPlus.text = "+1";
        }
        else if (heroProfile.grade > 4 && heroProfile.grade <= 6)
        {
            lblPlus.gameObject.SetActive(true);
            lblPlus.text = "+" + (heroProfile.grade - 4).ToString();
        }
        else if (heroProfile.grade > 7 && heroProfile.grade <= 11)
        {
            lblPlus.gameObject.SetActive(true);
            lblPlus.text = "+" + (heroProfile.grade - 7).ToString();
        }

        // Must run after the plus label's visibility is settled, because `SetHeroName` positions
        // and colours it only when it is active.
        SetHeroName();

        RefreshUpgradeGradeButton();
	}

    private void SetHeroName()
    {
        if (lblPlus.gameObject.activeSelf)
        {
            // Places the plus label at the name label's x plus its width plus 3 units, keeping the
            // label's own y and z.
            var x = lblHeroName.transform.localPosition.x + lblHeroName.width + 3f;
            var pt = lblPlus.transform.localPosition;
            pt.x = x;
            lblPlus.transform.localPosition = pt;
        }

        // Colour bands by grade are 2–3, 4–6, 7–11 and 12. Grades below 2 or above 12 keep white.
        // An active plus label gets the same colour as the name.
        Color txtColor = Color.white;
        if (heroProfile.grade >= 2 && heroProfile.grade <= 3)
        {
            txtColor = new Color(102f / 255f, 225f / 255f, 19f / 255f); // green.
        }
        else if (heroProfile.grade >= 4 && heroProfile.grade <= 6)
        {
            txtColor = new Color(0f, 168f / 255f, 1f); // blue;
        }
        else if (heroProfile.grade >= 7 && heroProfile.grade <= 11)
        {
            txtColor = new Color(198f / 255f, 0, 1f); // purple;
        }
        else if (heroProfile.grade == 12)
        {
            txtColor = new Color(1f, 192f / 255f, 0); // orange;
        }
        lblHeroName.color = txtColor;
        if (lblPlus.gameObject.activeSelf)
        {
            lblPlus.color = txtColor;
        }
    }

    private void RefreshEquipSlot(int slotId)
    {
        equipSlots[slotId - 1].initWithProfile(slotId, heroProfile);
    }

    private void RefreshUpgradeGradeButton()
    {
        // The upgrade button is disabled once the hero is at max grade. `UpgradeGrade` still
        // checks this itself and prompts.
        bool enabled = !IsMaxGrade();
        btnUpgradeGrade.isEnabled = enabled;
    }

    public void showEquipPopup(EquipProfile profile, EquipPopupState state, EquipPoupType type, bool fromPreviewEquip)
    {
        // Uses the slot index reported by the currently selected slot component, not `currentSlot`
        // itself.
        showEquipPopup(equipSlots[currentSlot - 1].GetSlotIndex(), heroProfile, profile, state, type, fromPreviewEquip);
    }

    public void showEquipPopup(int slotIndex, HeroProfile heroProfile, EquipProfile profile, EquipPopupState state, EquipPoupType type, bool fromPreviewEquip)
	{
        // `OnInfoUpdate` is handed to the popup as its callback, so the popup can request a slot
        // refresh or a full redraw after it changes equipment.
        EquipPopupParam param = new EquipPopupParam(slotIndex, heroProfile, profile, type, state, OnInfoUpdate);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_EquipmentPopup, param, fromPreviewEquip);
	}

    /// <summary>
    /// `eHDRS_SlotInfo` only redraws each slot. `eHDRS_SlotEquip` redraws the whole hero view
    /// through `UIHeroInfo` and plays the equip effect on the 1-based `slotIndex`, unless it is -1.
    /// Other states do nothing.
    /// </summary>
    public void OnInfoUpdate(HeroDetailRefreshState state, int slotIndex)
    {
        switch (state)
        {
            case HeroDetailRefreshState.eHDRS_SlotInfo:
                {
                    foreach (var slot in equipSlots)
                    {
                        slot.refreshInfo();
                    }
                    break;
                }
            case HeroDetailRefreshState.eHDRS_SlotEquip:
                {
                    UIHeroInfo.Instance.RefreshHeroInfo(heroProfile);

                    if (slotIndex != -1)
                        equipSlots[slotIndex -1].PlayEquipVFX();

                    break;
                }
        }
    }

    /// <summary>
    /// The checks run in order: max grade and not-equipped each show a prompt, while an
    /// `IsEquipAllReady` failure returns silently.
    /// </summary>
    public void UpgradeGrade()
    {
        if (IsMaxGrade())
        {
            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_PREVIEW_MAX_GRADE"));
            return;
        }
        if (!IsEquipAll())
        {
            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_EQUIP_TEXT_NOT_EQUIP_ALL"));
            return;
        }

        if (!IsEquipAllReady())
        {
            return;
        }
        // Cleared before the request. `PlayGradeUp` shows the skill-unlock popup only if this flag
        // is true by the time the reply arrives.
        Singleton<PlayerProfile>.Instance.IsSkillUnlock = false;
        powerValueBefore = Singleton<ProfileHelper>.Instance.getHeroPower(heroProfile);
        lifeValueBefore = (int)heroProfile.GetLife();
        enchantPoints = GetHeroEnchantPoints();
        AskGradeUpToServer((int)HeroManipulateType.HMT_GradeReform);
    }
    
    /// <summary>
    /// Returns false only when some slot holds equipment that is not owned. Slots with no equipment
    /// profile pass, unlike in `IsEquipAllReady`.
    /// </summary>
    public bool IsEquipAll()
    {
        for (int i = 0; i < equipSlots.Length; ++i)
        {
            EquipSlot slot = equipSlots[i];
            EquipProfile slotEquip = slot.getEquipProfile();
            if(slotEquip != null && !slotEquip.owned)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Stricter than `IsEquipAll`: any null or unowned entry in `equipDict` fails. Only the keys
    /// present in the dictionary are checked.
    /// </summary>
    private bool IsEquipAllReady()
    {
        foreach (var equipInfo in heroProfile.equipDict)
        {
            EquipProfile slotEquip = equipInfo.Value;
            if (slotEquip == null || !slotEquip.owned)
            {
                return false;
            }
        }

        return true;
    }

    private bool IsMaxGrade()
    {
        return heroProfile.IsMaxGrade();
    }

    /// <summary>
    /// The hero ID is the GUID low section cast to `short`. `PlayGradeUp` is the reply callback.
    /// The network loading overlay created here is released in that callback.
    /// </summary>
    public void AskGradeUpToServer(int type)
    {
        CGManipulateHero cgMsg = new CGManipulateHero();
        cgMsg.SetHeroID((short)heroProfile.m_GUID.GetLowSection());
        cgMsg.SetType(type);
        cgMsg.SetIndex((int)HeroTarget.HT_GradeForward);
        NetManager.GetMe().SendCSPacket(cgMsg, PlayGradeUp);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    /// <summary>
    /// Sums each equipment's (`GetEquipedExp` + `exp`), weighted by quality: 2 counts in full, 3 at
    /// 2/5, and 4 at 1/5. Other qualities add nothing. Example: quality 3 with 30 + 20 gives 50 ×
    /// 2/5 = 20.
    /// </summary>
    public float GetHeroEnchantPoints()
    {
        float points = 0f;
        foreach (var one in heroProfile.equipDict)
        {
            EquipProfile equip = one.Value;
            equip.GetEquipLevelUpExpList();
            int quality = equip.baseData.iQuality;
            if (quality == 2)
            {
                points += equip.GetEquipedExp() + equip.exp;
            }
            else if (quality == 3)
            {
                points += (equip.GetEquipedExp() + equip.exp) * 2f / 5f;
            }
            else if (quality == 4)
            {
                points += (equip.GetEquipedExp() + equip.exp) / 5f;
            }
        }
        return points;
    }
    /// <summary>
    /// Does nothing if every equipped entry is already owned. Otherwise it sends a one-key-equip
    /// request only when some lacking equipment that the hero's level allows is either already in
    /// the inventory or can be compounded. Otherwise it shows the "none" prompt.
    /// </summary>
    public void FastEquip()
    {
        if (IsEquipAllReady())
        {
			return;
        }

        tempEquipSlotIndex.Clear();
		List<EquipProfile> lackEquips = new List<EquipProfile>();
		for (int i = 1; i <= ProfileConst.MAX_EQUIP_SLOT_NUM; ++i)
		{
			EquipProfile temp = heroProfile.getEquipProf(i);
			if(temp == null || !temp.owned)
			{
				// Empty slots still go into `tempEquipSlotIndex` for the later effects, but only
				// non-null equipment can be checked for ownership or compounding. A hero whose
				// lacking slots are all null therefore gets the prompt.
				if (temp != null)
				{
					lackEquips.Add(temp);
				}
				tempEquipSlotIndex.Add(i);
			}
		}

		bool haveEquipOwned = false; 
		
		foreach (var one in lackEquips)
		{
			//不给你穿等級不足的裝備
			if(heroProfile.level < one.baseData.iLevel)
			{
				continue;
			}
			bool isOwned = Singleton<PlayerProfile>.Instance.isItemOwned(one.baseData.iID);
			if (isOwned)
			{
				haveEquipOwned = true;
				break;
			}
		}

		bool equipCanMerged = false; 
		// The compound check runs only when no lacking piece is already owned, and it stops at the
		// first one that qualifies.
		if (!haveEquipOwned)
		{
			//for merge
			foreach (var one in lackEquips)
			{
				//不给你穿等級不足的裝備
				if(heroProfile.level < one.baseData.iLevel)
				{
					continue;
				}
				equipCanMerged = Singleton<PlayerProfile>.Instance.CanItemCompound(one.id);
				if(equipCanMerged)
				{
					break;
				}
			}
		}
        
		if (haveEquipOwned || equipCanMerged)
		{
            CGManipulateHero cgMsg = new CGManipulateHero();
            cgMsg.SetHeroID((short)heroProfile.m_GUID.GetLowSection());
            cgMsg.SetType((int)HeroManipulateType.HMT_OneKeyEquip);
            NetManager.GetMe().SendCSPacket(cgMsg, GameResponseWearEquipAll);
            MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
        }
		else
		{
            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("POPUP_EQUIP_TEXT_NONE_EQUIP"));
            return;
        }
    }

	/// <summary>
	/// Reply handler for the one-key-equip request. It redraws the hero, releases the loading
	/// overlay, then plays effects on the recorded slots.
	/// </summary>
	public void GameResponseWearEquipAll(CSMsgResult result, Packet packet)
	{
		UIHeroInfo.Instance.RefreshHeroInfo(heroProfile);

		MenuLoading.ReleaseObject();

		int delayCount = 0;
		List<EquipProfile> dummyEquipsList = new List<EquipProfile>();
        // Only recorded slots that now hold owned equipment play the effect, each 0.15 s after the
        // previous one. For example, if slots 2 and 5 were filled, they play at 0 s and 0.15 s.
        for (int slotId = 1; slotId <= ProfileConst.MAX_EQUIP_SLOT_NUM; ++slotId)
        {
			if(tempEquipSlotIndex.Contains(slotId))
			{
				EquipProfile eqP = heroProfile.getEquipProf(slotId);
				if(eqP != null && eqP.owned)
				{
					equipSlots[slotId - 1].PlayEquipVFXDelay(delayCount * 0.15f);
					delayCount++;
				}
			}
        }

		tempEquipSlotIndex.Clear();
        // When the guide triggered this equip, the flag is consumed. If the hero is now fully
        // equipped, the upgrade hint is hidden and the advance branch starts. Otherwise a slot
        // index from the guide manager is stored in `GuideSlotIndex` for `HintCanWipeEquipSlot`
        // and `ClickCanWipeEquipSlot`, and the gain-way branch starts.
        if (guideOneKeyForAdvace)
        {
            guideOneKeyForAdvace = false;
            if (ssGuideMgr.Instance.HeroEquipAllReady(heroProfile))
            {
                objHintForUpgradeGrade.SetActive(false);
                ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_HeroEquipAdvance);
            }
            else
            {
                int slotIndex = ssGuideMgr.Instance.GetGuideGainEquipSlotIndexByHeroProfile(heroProfile);
                if (slotIndex != -1)
                {
                    GuideSlotIndex = slotIndex;
                    ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_HeroGainEquipWay);
                }
            }
        }
        else if (!Singleton<ProfileHelper>.Instance.IsUnforceGuideStepUnlocked(UnforceGuideTypes.eUGT_FastEquip))
        {
            // Outside the guide, the first successful one-key equip marks the fast-equip unforce
            // step as saved.
            Singleton<ProfileHelper>.Instance.SaveUnforceGuideStep(UnforceGuideTypes.eUGT_FastEquip);
        }
	}

    /// <summary>
    /// Equipment levels are updated before the redraw so the view shows the new state. The
    /// before/after values then go into one of two popup parameters, and the popup is shown 0.7 s
    /// later.
    /// </summary>
    private void PlayGradeUp(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        heroProfile.UpdateEquipLevelUpdate();
        UIHeroInfo.Instance.RefreshHeroInfo(heroProfile);

		UIHeroInfo.Instance.PlayGradeUpEffect();

        if (!Singleton<PlayerProfile>.Instance.IsSkillUnlock)
        {
            float lifeBefore = lifeValueBefore;
            float lifeAfter = heroProfile.GetLife();

            float powerAfter = Singleton<ProfileHelper>.Instance.getHeroPower(heroProfile);

            equipUpParam = new HeroEquipLevelUpPopupParam((int)heroProfile.baseData.iCategory, (int)heroProfile.baseData.iCategory,
               lifeBefore, lifeAfter, powerValueBefore, powerAfter, enchantPoints);
            Invoke("EquipUpPopup", 0.7f);
        }
        else
        {
            Singleton<PlayerProfile>.Instance.IsSkillUnlock = false;
            float lifeBefore = lifeValueBefore;
            float lifeAfter = heroProfile.GetLife();

            float powerAfter = Singleton<ProfileHelper>.Instance.getHeroPower(heroProfile);
            int idx = 0;
            // Grade 7 or higher passes 4 to the unlock popup; lower grades pass 3.
            if (heroProfile.grade >= 7)
            {
                idx = 4;
            }
            else
            {
                idx = 3;
            }

            equipUpUnlockParam = new HeroEquipLevelUpAndUnlockpParam((int)heroProfile.baseData.iCategory, (int)heroProfile.baseData.iCategory,
               lifeBefore, lifeAfter, powerValueBefore, powerAfter, idx, enchantPoints);
            Invoke("EquipUpWithSkillPopup", 0.7f);
        }

        // The first grade-up saves the upgrade-grade unforce step and hides the hint, so
        // `HintUpgradeGrade` will not show it again.
        if (!Singleton<ProfileHelper>.Instance.IsUnforceGuideStepUnlocked(UnforceGuideTypes.eUGT_HeroUpgradeGrade))
        {
            Singleton<ProfileHelper>.Instance.SaveUnforceGuideStep(UnforceGuideTypes.eUGT_HeroUpgradeGrade);
            objHintForUpgradeGrade.SetActive(false);
        }
    }
    /// <summary>
    /// Called by name through `Invoke`, so renaming this method breaks the delayed popup.
    /// `EquipUpWithSkillPopup` is in the same position.
    /// </summary>
    private void EquipUpPopup()
    {
        if (equipUpParam != null)
        {
            Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_HeroEquipLevelUp, equipUpParam, false);
            equipUpParam = null;
        }
    }

    private void EquipUpWithSkillPopup()
    {
        if (equipUpUnlockParam != null)
        {
            Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_HeroEquipLevelUpAndUnlockSkill, equipUpUnlockParam, false);
            equipUpUnlockParam = null;
        }
    }

    #region Guide
    /// <summary>
    /// Reads the static guide request left in `UIHeroList.GuideTypeStr` and compares it with enum
    /// names. It starts the matching branch and then clears the string, so the request fires once.
    /// The last case compares against an unforce type name but starts the upgrade-star branch.
    /// </summary>
    private void trigerGuide()
    {
        if (string.IsNullOrEmpty(UIHeroList.GuideTypeStr))
        {
            return;
        }

        if (UIHeroList.GuideTypeStr == GuidePhaseBranchTypes.eGPBT_HeroOneKeyEquip.ToString())
        {
            ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_HeroOneKeyEquip);
        }
        else if (UIHeroList.GuideTypeStr == GuidePhaseBranchTypes.eGPBT_HeroEquipAdvance.ToString())
        {
            ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_HeroEquipAdvance);
        }
        else if (UIHeroList.GuideTypeStr == GuidePhaseBranchTypes.eGPBT_HeroGainEquipWay.ToString())
        {
            ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_HeroGainEquipWay);
        }
        else if (UIHeroList.GuideTypeStr == UnforceGuideTypes.eUGT_HeroUpgradeStar.ToString())
        {
            ssGuideMgr.Instance.TriggerGuidePhaseBranch(GuidePhaseBranchTypes.eGPBT_UpgradeStar);
        }

        UIHeroList.GuideTypeStr = null;
    }

    /// <summary>
    /// Each registration is keyed by delegate type, phase name and step index.
    /// `unregisterGuideCallback` removes the same eleven triples, and both lists must stay in step.
    /// </summary>
    private void registerGuideCallbcak()
    {
        if (ssGuideMgr.Instance != null)
        {
            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhasesTypes.eGPT_TeachEquipEquipment.ToString(),
                2, HintEmptyEquipSlot);
            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhasesTypes.eGPT_TeachEquipEquipment.ToString(),
                2, ClickEquipSlot);

            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhasesTypes.eGPT_GuideHeroEquipGem.ToString(),
                2, HintGemButton);
            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhasesTypes.eGPT_GuideHeroEquipGem.ToString(),
                2, ClickGemButton);

            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_UpgradeHeroGrade2.ToString(),
                2, HintFastEquip);
            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_UpgradeHeroGrade2.ToString(),
                2, ClickFastEquip);
            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_HeroGainEquipWay.ToString(),
                0, HintCanWipeEquipSlot);
            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_HeroGainEquipWay.ToString(),
                0, ClickCanWipeEquipSlot);
            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_HeroGainEquipWay.ToString(),
                1, SaveAdvanceOrGainEquip);

            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhaseBranchTypes.eGPBT_HeroOneKeyEquip.ToString(),
                0, ClickOneKeyEquipForAdvace);
            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhaseBranchTypes.eGPBT_HeroEquipAdvance.ToString(),
                0, SaveAdvanceOrGainEquip);
        }
    }

    private void unregisterGuideCallback()
    {
        if (ssGuideMgr.Instance != null)
        {
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhasesTypes.eGPT_TeachEquipEquipment.ToString(), 2);
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhasesTypes.eGPT_TeachEquipEquipment.ToString(), 2);

            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhasesTypes.eGPT_GuideHeroEquipGem.ToString(), 2);
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhasesTypes.eGPT_GuideHeroEquipGem.ToString(), 2);

            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_UpgradeHeroGrade2.ToString(), 2);
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_UpgradeHeroGrade2.ToString(), 2);
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_HeroGainEquipWay.ToString(),
                0);
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_HeroGainEquipWay.ToString(),
                0);
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_HeroGainEquipWay.ToString(),
                1);
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhaseBranchTypes.eGPBT_HeroOneKeyEquip.ToString(),
                0);
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_SpecialEvent, GuidePhaseBranchTypes.eGPBT_HeroEquipAdvance.ToString(),
                0);
        }
    }
    /// <summary>
    /// Hints only the first slot found in the can-equip state. `ClickEquipSlot` clicks that same
    /// first slot.
    /// </summary>
    private void HintEmptyEquipSlot()
    {
        foreach (var slot in equipSlots)
        {
            if (slot.State == EquipSlotState.eESS_CanEquip)
            {
                ssGuideMgr.Instance.showHintWithObjPath(slot.transform.GetScenePath());
                break;
            }
        }
    }

    private void ClickEquipSlot()
    {
        foreach (var slot in equipSlots)
        {
            if (slot.State == EquipSlotState.eESS_CanEquip)
            {
                slot.OnClicked();
                break;
            }
        }
    }

    private void HintEquipSlot()
    {
        foreach (var slot in equipSlots)
        {
            if (slot.State == EquipSlotState.eESS_CanEquip)
            {
                var trans = slot.transform.Find("Button");
                string path = trans.GetScenePath();
                GuideStep step = ssGuideMgr.Instance.getCurrentStep();
                step.TargetObj = ssGuideMgr.Instance.showHintWithObjPath(path);
                break;
            }
        }
    }

    private void HintGemButton()
    {
        ssGuideMgr.Instance.showHintWithObjPath(jewelButtonTrans.GetScenePath());
    }

    private void ClickGemButton()
    {
        UIHeroInfo.Instance.OnJewelClick();
    }

    private void HintFastEquip()
    {
        ssGuideMgr.Instance.showHintWithObjPath(objFastEquip.transform.GetScenePath());
    }

    private void ClickFastEquip()
    {
        FastEquip();
    }

    /// <summary>
    /// The hint shows only while the upgrade-grade step is unsaved, the hero is below max grade,
    /// and every slot from 1 to `MAX_EQUIP_SLOT_NUM` holds owned equipment.
    /// </summary>
    private void HintUpgradeGrade()
    {
        bool hint = false;
        if (!Singleton<ProfileHelper>.Instance.IsUnforceGuideStepUnlocked(UnforceGuideTypes.eUGT_HeroUpgradeGrade) && !heroProfile.IsMaxGrade())
        {
            hint = true;
            for (int i = 1; i <= ProfileConst.MAX_EQUIP_SLOT_NUM; ++i)
            {
                EquipProfile temp = heroProfile.getEquipProf(i);
                if (temp == null || !temp.owned)
                {
                    hint = false;
                    break;
                }
            }
        }
        if (objHintForUpgradeGrade != null)
        {
            objHintForUpgradeGrade.SetActive(hint);
        }
    }

    private void HintCanWipeEquipSlot()
    {
        // An unset or out-of-range `GuideSlotIndex` hides all hints and ends the guide phase
        // instead of pointing at a slot.
        if (GuideSlotIndex < 0 || GuideSlotIndex >= equipSlots.Length)
        {
            ssGuideMgr.Instance.hideAll();
            ssGuideMgr.Instance.DestroyPhase();
            return;
        }

        ssGuideMgr.Instance.showHintWithObjPath(equipSlots[GuideSlotIndex].transform.GetScenePath());
    }

    private void ClickCanWipeEquipSlot()
    {
        if (GuideSlotIndex < 0 || GuideSlotIndex >= equipSlots.Length)
        {
            ssGuideMgr.Instance.hideAll();
            ssGuideMgr.Instance.DestroyPhase();
            return;
        }

        equipSlots[GuideSlotIndex].OnClicked();
        // Reset after the click so the stored index is used only once.
        GuideSlotIndex = -1;
    }

    private void SaveAdvanceOrGainEquip()
    {
        ssGuideMgr.Instance.SaveGuideHeroEquipUI_AdvanceOrGainEquipWay();
    }

    private void ClickOneKeyEquipForAdvace()
    {
        // `GameResponseWearEquipAll` checks this flag to continue the guide after the
        // one-key-equip reply.
        guideOneKeyForAdvace = true;
    }
    #endregion
}
