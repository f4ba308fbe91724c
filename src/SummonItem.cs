/*
 * Drives one summon panel. Start fills in the costs and currency icons for the single and ten
 * summons and decides whether the hero foreshow label is shown. Update refreshes the free-summon
 * counter, the cooldown and the foreshow text every frame. The buy methods send a summon request,
 * and the reply arrives in GameResponseBattleFinished; for an animated ten-summon that method
 * first parks the reply, plays animSummon, and lets Update pass it back once the animation stops.
 * ownerSummon.isBuying, shared with the owning panel, blocks a second purchase until a reply has
 * been handled, and the result popup receives a delegate that repeats the same purchase.
 */
using System.Collections.Generic;
using UnityEngine;

public class SummonItem : MonoBehaviour
{
    /// <summary>
    /// Shown as the denominator of freeLabel's counter. A value of 1 with diamond cost also lets
    /// Update force the counter to "1/1" once the diamond cooldown ends.
    /// </summary>
    public int freeCount;
    public int buyOneItemID;
    public int buyTenItemID;
    public Animation animSummon;
    public UILabel freeLabel;
    public GameObject goldCostIcon1;
    public GameObject diamondCostIcon1;
    public UILabel constLabel1;
    public UILabel btnLabel;
    public GameObject goldCostIcon10;
    public GameObject diamondCostIcon10;
    public UILabel constLabel10;
    public UILabel lblForeshow;
    public UILabel lblForeshowTen;
    [HideInInspector]
    public UISummon ownerSummon;

    /// <summary>
    /// Set by BuyOne, BuyTen or BuyTenDlg just before Buy, then handed to the result popup so its
    /// retake button repeats the same kind of purchase.
    /// </summary>
    private SummonItemDelegate summonItemDlg = null;
    private SummonItemShowParam itemShowParam = null;
    /// <summary>
    /// Together with msgPacket, holds a server reply while the ten-summon animation plays; Update
    /// hands both back to GameResponseBattleFinished when animSummon stops.
    /// </summary>
    private CSMsgResult msgResult;
    private Packet msgPacket = null;
    /// <summary>
    /// True from the start of the summon animation until Update delivers the parked reply.
    /// </summary>
    private bool isWaitSummonAnim = false;
    /// <summary>
    /// Set by Buy for an animated ten-summon and cleared on the first pass through the reply
    /// handler, so the second pass handles the reply normally.
    /// </summary>
    private bool needSummonAnim = false;
    /// <summary>
    /// Guaranteed-hero period taken from the drop revise data; while it is 0, Update leaves
    /// lblForeshow's text untouched.
    /// </summary>
    private int periodNumber = 0;
    private int couter = 0;
    private HashSet<int> visitedDropIds = new HashSet<int>();
    /// <summary>
    /// Last-rendered state of the diamond ten-summon flag, so Update rewrites lblForeshowTen only
    /// when the flag actually changes.
    /// </summary>
    private bool isFirstDiamondSummonTen = false;

    // Use this for initialization
    private void Start()
    {
        RESINFO.SummonConfigData config = Singleton<ProfileHelper>.Instance.GetSummonConfigData(buyOneItemID);
        constLabel1.text = config.iCost.ToString();
        RESINFO.SummonConfigData tenConfig = Singleton<ProfileHelper>.Instance.GetSummonConfigData(buyTenItemID);
        constLabel10.text = tenConfig.iCost.ToString();
        // Any currency other than diamond on the single summon shows the gold icons on both
        // buttons, while the diamond icons on both buttons follow the ten-summon currency.
        bool isGoldCost = (config.iCostType != (byte)CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND);
        goldCostIcon1.SetActive(isGoldCost);
        goldCostIcon10.SetActive(isGoldCost);
        bool isDiamondCost = (tenConfig.iCostType == (byte)CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND);
        diamondCostIcon1.SetActive(isDiamondCost);
        diamondCostIcon10.SetActive(isDiamondCost);

        SetForeshow();
    }

    private void SetForeshow()
    {
        // The foreshow appears only when the single summon's drop has revise data with both a
        // positive period count and a period drop ID, and that drop tree contains a hero
        // somewhere. Without revise data, periodNumber keeps its initial 0.
        RESINFO.SummonConfigData config = Singleton<ProfileHelper>.Instance.GetSummonConfigData(buyOneItemID);
        int dropId = config.iDropID;
        RESINFO.DropReviseData reviseConfig = Singleton<ProfileHelper>.Instance.GetDropReviseData(dropId);
        if (reviseConfig != null)
        {
            if (reviseConfig.iPeriod1Num > 0 && reviseConfig.iPeriod1DropID > 0)
            {
                // A false result can mean no hero was found, or that the walk hit an already
                // visited table or the call cap; every such case hides the label and zeroes the
                // period.
                if (RecurseDropItem(reviseConfig.iPeriod1DropID))
                {
                    periodNumber = reviseConfig.iPeriod1Num;
                    lblForeshow.gameObject.SetActive(true);
                }
                else
                {
                    periodNumber = 0;
                    lblForeshow.gameObject.SetActive(false);
                }
            }
        }

        // Unity's object truth test: the ten-summon foreshow is skipped when no label is assigned.
        if (lblForeshowTen)
        {
            RESINFO.SummonConfigData buyOneConfig = Singleton<ProfileHelper>.Instance.GetSummonConfigData(buyOneItemID);
            if (buyOneConfig.iCostType == (byte)CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND)
            {
                lblForeshowTen.gameObject.SetActive(true);
                // The bit with value 8 in FirstSummonFlag being clear selects the DiamondsDraw_01
                // text, and being set selects DiamondsDraw_02. The label is only turned on when
                // the single summon costs diamonds.
                isFirstDiamondSummonTen = ((Singleton<SummonInfo>.Instance.FirstSummonFlag & 8u) == 0);
                lblForeshowTen.text = isFirstDiamondSummonTen ? Localization.Get("DiamondsDraw_01") : Localization.Get("DiamondsDraw_02");
            }
        }
    }

    /// <summary>
    /// Walks nested drop tables depth first and returns true on the first hero entry. couter is
    /// never reset, so it caps the total calls across this object's lifetime; a drop table already
    /// visited is not walked again, which stops recursion on a table that refers back to itself.
    /// </summary>
    private bool RecurseDropItem(int id)
    {
        // The counter rises even for ids the visited set rejects, and both checks run before the
        // drop config is loaded.
        couter++;
        if (couter > 9999999 || !visitedDropIds.Add(id))
        {
            return false;
        }

        RESINFO.DropConfigData dropConfig = Singleton<ProfileHelper>.Instance.GetDropConfigData(id);
        // The || chain short-circuits, so scanning stops at the first of the 35 slots that reports
        // a hero, and later slots and their nested tables are never visited.
        if (ParseHaveHeroDropConfig(dropConfig.wDropID1, dropConfig.wDropType1)
            || ParseHaveHeroDropConfig(dropConfig.wDropID2, dropConfig.wDropType2)
            || ParseHaveHeroDropConfig(dropConfig.wDropID3, dropConfig.wDropType3)
            || ParseHaveHeroDropConfig(dropConfig.wDropID4, dropConfig.wDropType4)
            || ParseHaveHeroDropConfig(dropConfig.wDropID5, dropConfig.wDropType5)
            || ParseHaveHeroDropConfig(dropConfig.wDropID6, dropConfig.wDropType6)
            || ParseHaveHeroDropConfig(dropConfig.wDropID7, dropConfig.wDropType7)
            || ParseHaveHeroDropConfig(dropConfig.wDropID8, dropConfig.wDropType8)
            || ParseHaveHeroDropConfig(dropConfig.wDropID9, dropConfig.wDropType9)
            || ParseHaveHeroDropConfig(dropConfig.wDropID10, dropConfig.wDropType10)
            || ParseHaveHeroDropConfig(dropConfig.wDropID11, dropConfig.wDropType11)
            || ParseHaveHeroDropConfig(dropConfig.wDropID12, dropConfig.wDropType12)
            || ParseHaveHeroDropConfig(dropConfig.wDropID13, dropConfig.wDropType13)
            || ParseHaveHeroDropConfig(dropConfig.wDropID14, dropConfig.wDropType14)
            || ParseHaveHeroDropConfig(dropConfig.wDropID15, dropConfig.wDropType15)
            || ParseHaveHeroDropConfig(dropConfig.wDropID16, dropConfig.wDropType16)
            || ParseHaveHeroDropConfig(dropConfig.wDropID17, dropConfig.wDropType17)
            || ParseHaveHeroDropConfig(dropConfig.wDropID18, dropConfig.wDropType18)
            || ParseHaveHeroDropConfig(dropConfig.wDropID19, dropConfig.wDropType19)
            || ParseHaveHeroDropConfig(dropConfig.wDropID20, dropConfig.wDropType20)
            || ParseHaveHeroDropConfig(dropConfig.wDropID21, dropConfig.wDropType21)
            || ParseHaveHeroDropConfig(dropConfig.wDropID22, dropConfig.wDropType22)
            || ParseHaveHeroDropConfig(dropConfig.wDropID23, dropConfig.wDropType23)
            || ParseHaveHeroDropConfig(dropConfig.wDropID24, dropConfig.wDropType24)
            || ParseHaveHeroDropConfig(dropConfig.wDropID25, dropConfig.wDropType25)
            || ParseHaveHeroDropConfig(dropConfig.wDropID26, dropConfig.wDropType26)
            || ParseHaveHeroDropConfig(dropConfig.wDropID27, dropConfig.wDropType27)
            || ParseHaveHeroDropConfig(dropConfig.wDropID28, dropConfig.wDropType28)
            || ParseHaveHeroDropConfig(dropConfig.wDropID29, dropConfig.wDropType29)
            || ParseHaveHeroDropConfig(dropConfig.wDropID30, dropConfig.wDropType30)
            || ParseHaveHeroDropConfig(dropConfig.wDropID31, dropConfig.wDropType31)
            || ParseHaveHeroDropConfig(dropConfig.wDropID32, dropConfig.wDropType32)
            || ParseHaveHeroDropConfig(dropConfig.wDropID33, dropConfig.wDropType33)
            || ParseHaveHeroDropConfig(dropConfig.wDropID34, dropConfig.wDropType34)
            || ParseHaveHeroDropConfig(dropConfig.wDropID35, dropConfig.wDropType35)
            )
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// A slot whose ID is 0 is empty. A nested-drop slot recurses into its table, a character slot
    /// with an ID below 2000 counts as a hero, and any other type returns false.
    /// </summary>
    private bool ParseHaveHeroDropConfig(ushort dropId, ushort dropType)
    {
        if (dropId != 0)
        {
            // nested drop    
            if (dropType == (ushort)BATTLE_DROP_TYPE.EDT_DROP_ID)
            {
                return RecurseDropItem(dropId);
            }
            else if (dropType == (ushort)BATTLE_DROP_TYPE.EDT_CHARBASE_ID)
            {
                return dropId < 2000;
            }
        }

        return false;
    }

    private void Update()
    {
        // The parked reply is delivered before the counters are refreshed, so the result popup and
        // the isBuying reset happen in the frame the animation ends.
        if (isWaitSummonAnim)
        {
            if (!animSummon.isPlaying)
            {
                isWaitSummonAnim = false;
                GameResponseBattleFinished(msgResult, msgPacket);
            }
        }

        RESINFO.SummonConfigData config = Singleton<ProfileHelper>.Instance.GetSummonConfigData(buyOneItemID);

        SummonInfo summonInfo = Singleton<SummonInfo>.Instance;
        // Called every frame before the day counts and remaining times are read below.
        summonInfo.RefreshCheck();

        string freeValue = string.Empty;
        string constValue = config.iCost.ToString();
        freeLabel.color = Color.white;

        // Gold summons read the money counters and diamond summons the diamond ones, chosen by the
        // single-summon config's currency.
        int dayCount = summonInfo.MoneySummonDayCount;
        if (config.iCostType == (byte)CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND)
        {
            dayCount = summonInfo.DiamondSummonDayCount;
        }
        // Example: a dayCount of 2 and a freeCount of 5 give "2/5".
        freeValue += dayCount.ToString() + "/" + freeCount.ToString();
        // The cooldown is checked only when free uses remain, or always for diamond. A positive
        // remaining time appends a red countdown; otherwise the cost label shows the free text.
        if (dayCount > 0 || config.iCostType == (byte)CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND)
        {
            int passedSec = summonInfo.GetMoneySummonRemainTime();
            if (config.iCostType == (byte)CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND)
            {
                passedSec = summonInfo.GetDiamondSummonRemainTime();
            }

            if (passedSec > 0)
            {
                freeValue += "(" + StringUtility.ConvertSecToTime(passedSec) + ")";
                freeLabel.color = Color.red;
            }
            else
            {
                // With a diamond cost and a freeCount of 1, an expired cooldown writes 1 into the
                // shared SummonInfo day count, which Buy then reads as a free summon being
                // available.
                if (config.iCostType == (byte)CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND && this.freeCount == 1)
                {
                    summonInfo.DiamondSummonDayCount = 1;
                    freeValue = "1/1";
                }
                constValue = Localization.Get("UI_SUMMON_FREE");
            }
        }

        constLabel1.text = constValue;
        freeLabel.text = freeValue;

        if (periodNumber > 0)
        {
            // Until the tutorial reaches the lineup phase, the foreshow always reads 1, and the
            // early return also skips the lblForeshowTen refresh for that frame.
            if (ssGuideMgr.Instance.FinishedPhase < GuidePhasesTypes.eGPT_LineupAndLevelup)
            {
                lblForeshow.text = string.Format(Localization.Get("UI_SUMMON_FORESHOW_HERO"), 1);
                return;
            }
            else
            {
                int historyCount = 1;
                if (config.iCostType == (byte)CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND)
                {
                    historyCount = summonInfo.DiamondSummonHistoryCount;
                }
                else
                {
                    historyCount = summonInfo.MoneySummonHistoryCount;
                }

                // Example: with periodNumber 10 and a history count of 23, 23 % 10 = 3 and left =
                // 7. A history count of 30 gives a remainder of 0 and left = 10, so the label
                // never shows 0.
                int left = historyCount % periodNumber;
                left = periodNumber - left;
                lblForeshow.text = string.Format(Localization.Get("UI_SUMMON_FORESHOW_HERO"), left);
            }
        }

        if (lblForeshowTen != null && lblForeshowTen.gameObject.activeSelf)
        {
            bool isFirst = ((Singleton<SummonInfo>.Instance.FirstSummonFlag & 8u) == 0);
            if (isFirst != isFirstDiamondSummonTen)
            {
                isFirstDiamondSummonTen = isFirst;
                lblForeshowTen.text = isFirstDiamondSummonTen ? Localization.Get("DiamondsDraw_01") : Localization.Get("DiamondsDraw_02");
            }
        }
    }

    public void BuyOne()
    {
        if (ownerSummon.isBuying)
            return;

        // The retake delegate points back to BuyOne, so a retake repeats a single summon through
        // the same isBuying guard.
        summonItemDlg = new SummonItemDelegate(BuyOne);
        Buy(buyOneItemID, false);
    }

    public void BuyTen()
    {
        if (ownerSummon.isBuying)
            return;

        // Retakes of a ten-summon go to BuyTenDlg rather than to this method.
        summonItemDlg = new SummonItemDelegate(BuyTenDlg);
        Buy(buyTenItemID, true);
    }

    /// <summary>
    /// Same purchase as BuyTen, but Buy runs with triggerAnim false, so it neither requests the
    /// animation nor sets ownerSummon.isBuying.
    /// </summary>
    public void BuyTenDlg()
    {
        if (ownerSummon.isBuying)
            return;

        summonItemDlg = new SummonItemDelegate(BuyTenDlg);
        Buy(buyTenItemID, true, false);
    }

    private void Buy(int itemId, bool isTen, bool triggerAnim = true)
    {
        // Hero ids are cached before the request, so the summon result can later be compared
        // against what was owned beforehand.
        Singleton<SummonInfo>.Instance.CacheCurrentHeroIds();

        RESINFO.SummonConfigData config = Singleton<ProfileHelper>.Instance.GetSummonConfigData(itemId);
        uint costValue = (uint)config.iCost;
        SummonInfo summonInfo = Singleton<SummonInfo>.Instance;
        int dayCount = summonInfo.MoneySummonDayCount;
        int passedSec = summonInfo.GetMoneySummonRemainTime();
        uint haveValue = Singleton<PlayerProfile>.Instance.getGold();
        if (config.iCostType == (byte)CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND)
        {
            dayCount = summonInfo.DiamondSummonDayCount;
            passedSec = summonInfo.GetDiamondSummonRemainTime();
            haveValue = Singleton<PlayerProfile>.Instance.getDiamond();
        }
        // The free path needs dayCount > 0, so forcing -1 means a ten-summon always has to be paid
        // for.
        if (isTen) // ten always cost
        {
            dayCount = -1;
        }
        // Example: a cost of 300 with 250 gold, a money day count of 1 and a remaining time of 0
        // still sends a single summon as free. The same numbers for a ten-summon show the
        // not-enough-money prompt instead.
        if (costValue <= haveValue
            || (dayCount > 0 && passedSec <= 0))
        {
            CGManipulatePlayer p = new CGManipulatePlayer();
            p.SetType((byte)ENUM_MANIPULATEPLAYER.MANIPULATEPLAYER_SUMMON);
            p.SetItemId(itemId);
            // During the tutorial the request carries guide step 5 and two custom analytics events
            // fire.
            if (ssGuideMgr.Instance.FinishedPhase < GuidePhasesTypes.eGPT_LineupAndLevelup)
            {
                p.setGuideStep(5);    // magic
                IosHelper.Instance.ZYTalkingDataCustEvent(4);
                AnySdkHelper.Instance.OnCustomEvent(4);
            }

            // Built now and kept until the reply, when it opens the result popup; the summon type
            // is always Type_Normal here.
            itemShowParam = new SummonItemShowParam((CURRENCY_TYPE)config.iCostType, (int)costValue, summonItemDlg, SummonType.Type_Normal);
            // The reply is routed to GameResponseBattleFinished, and the network loading overlay
            // stays up until that handler releases it.
            NetManager.GetMe().SendCSPacket(p, GameResponseBattleFinished);
            MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network);

            if (triggerAnim)
            {
                // Only a ten-summon requests the animation; a single summon still sets isBuying
                // but plays nothing.
                needSummonAnim = isTen;
                ownerSummon.isBuying = true;
            }
        }
        else
        {
            if (config.iCostType == (byte)CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND)
            {
                Singleton<PromptManager>.Instance.showPrompt(Localization.Get("ERR_MSG_NOT_ENOUGH_DIAMOND"));
            }
            else
            {
                Singleton<PromptManager>.Instance.showPrompt(Localization.Get("ERR_MSG_NOT_ENOUGH_MONEY"));
            }
        }
    }

    private void GameResponseBattleFinished(CSMsgResult result, Packet msg)
    {
        // For an animated ten-summon this handler runs twice: once from the network and once from
        // Update after the animation ends.
        MenuLoading.ReleaseObject();

        if (needSummonAnim)
        {
            msgResult = result;
            msgPacket = msg;
            needSummonAnim = false;
            animSummon.Play();
            isWaitSummonAnim = true;
            return;
        }

        // A packet of any other type logs an error, but isBuying is still reset and the guide
        // checkpoint still runs below.
        GCManipulatePlayerRet response = msg as GCManipulatePlayerRet;

        if (response == null)
        {
            Logger.LogError("msg is not GCManipulatePlayerRet!");
        }
        else if (response.GetRet() == ((byte)MANIPULATEP_LAYER_RET.MANIPULATE_PLAYER_RET_OK))
        {
            Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_SummonItems, itemShowParam);
        }
        else
        {
            Logger.LogError("Summon gain item error!");
        }

        // Reset whatever the outcome, so a failed reply does not lock the buttons.
        ownerSummon.isBuying = false;

        // The guide checkpoint is saved with the server result only when the finished phase is one
        // of the two summon phases.
        if (ssGuideMgr.Instance.FinishedPhase == GuidePhasesTypes.eGPT_SummonWithMoney ||
            ssGuideMgr.Instance.FinishedPhase == GuidePhasesTypes.eGPT_SummonHero
            )
        {
            ssGuideMgr.Instance.saveCheckPointCallback(result, null);
        }
    }

    public void OnItemPreviewClick()
    {
        // The preview lists the drop table from the ten-summon config, not the single one.
        RESINFO.SummonConfigData config = Singleton<ProfileHelper>.Instance.GetSummonConfigData(buyTenItemID);
        int dropId = config.iDropID;
        SummonItemPreviewParam param = new SummonItemPreviewParam(dropId);
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_SummonItemPreview, param);
    }
}
