/*
 * Summon popup that sets its menu title, links each child SummonItem back to itself and hooks into
 * step 3 of the summon-hero guide branch. Start registers a show-hint callback and a click
 * callback with the guide manager, and OnDestroy removes the same pair, so both must use the same
 * branch name and step. When the guide shows its hint, HintBack points it at the menu title's back
 * button; when the hint is clicked, ClickBack closes the popup.
 */
using UnityEngine;

public class UISummon : PopupBase
{
    [HideInInspector]
    public bool isBuying;

    public UISummon()
        : base(PopupTypes.ePT_Summon)
    {
    }

    public override void init(PopupParam param)
    {
    }

    void Start()
    {
        AutoAddMenuTitle.SetMenuTitle(gameObject, "Word_91", OnClose, BattleType.BATTLE_NORMAL, false, false);
        // Each SummonItem below this popup, at any depth, gets ownerSummon set to this popup.
        SummonItem[] items = gameObject.GetComponentsInChildren<SummonItem>();
        foreach (SummonItem item in items)
        {
            item.ownerSummon = this;
        }

        registerGuideCallbcak();
    }

    void OnDestroy()
    {
        unregisterGuideCallback();
    }

    public void OnClose()
    {
        PopupManager.Instance.CloseCurrentPopup();
    }

    void registerGuideCallbcak()
    {
        if (ssGuideMgr.Instance != null)
        {
            // 引导: 抽卡
            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_TakeSummonHero.ToString(), 3, HintBack);
            ssGuideMgr.Instance.registerStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_TakeSummonHero.ToString(), 3, ClickBack);
        }
    }

    void unregisterGuideCallback()
    {
        if (ssGuideMgr.Instance != null)
        {
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ShowHint, GuidePhaseBranchTypes.eGPBT_TakeSummonHero.ToString(), 3);
            ssGuideMgr.Instance.unregisterStepCallback(ssGuideMgr.DelegateType.eDT_ClickHint, GuidePhaseBranchTypes.eGPBT_TakeSummonHero.ToString(), 3);
        }
    }

    /// <summary>
    /// Searches upward for a UISummon, starting at the grandparent and checking at most 10
    /// ancestors. Returns null if it reaches the root or finds none.
    /// </summary>
    UISummon GetUISummon()
    {
        Transform tform = transform.parent;
        for (int i = 0; i < 10; ++i)
        {
            tform = tform.parent;

            if (tform != null)
            {
                UISummon parent = tform.GetComponent<UISummon>();
                if (parent != null)
                    return parent;
            }
            else
            {
                return null;
            }
        }
        return null;
    }

    void HintBack()
    {
        AutoAddMenuTitle title = transform.GetComponentInChildren<AutoAddMenuTitle>();
        if (title != null)
        {
            // The hint targets the back button found under the MenuTitle(Clone) child; if that
            // button is absent, only an error is logged.
            Transform obj = title.transform.Find("MenuTitle(Clone)/BtnBack");
            if (obj != null)
            {
                ssGuideMgr.Instance.showHintWithObjPath(obj.GetScenePath());
            }
            else
            {
                Logger.LogError("Can not find BtnBack!!");
            }
        }
    }

    void ClickBack()
    {
        OnClose();
    }
}
