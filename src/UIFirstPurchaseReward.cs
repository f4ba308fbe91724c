/*
 * A popup for the first-purchase activity, which is activity 2 in CDataPool. It shows the
 * configured rewards and a single button whose meaning depends on progress. init reads the
 * activity's finish count and awarded list to pick one of three button states, then fills reward
 * slots from the first-purchase config. OnPurchaseClicked either sends the player to the purchase
 * screen or calls AskFetchReward. It calls AskFetchReward when a purchase is finished and nothing
 * has been awarded yet. The reply to that request shows the rewards and locks the button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIFirstPurchaseReward : PopupBase
{
    public UIButton button;
    public UILabel label;
    public UITexture texActivity;
    public EquipItem[] rewards;

    private List<REWARD_ITEM> rewardItems = new List<REWARD_ITEM>();
    private List<int> awarded;
    private uint finishedCount;

    public UIFirstPurchaseReward()
        : base(PopupTypes.ePT_FirstPurchaseReward)
    {
    }

    private void Awake()
    {
    }

    public override void init(PopupParam param)
    {
        awarded = CDataPool.GetMe().Activity_GetAwarded(2);
        finishedCount = CDataPool.GetMe().Activity_GetFinishCount(2);

        // finishedCount is unsigned, so this branch means no purchase has been made yet. If an
        // award is already recorded, the button is disabled; otherwise the reward can be claimed.
        if (finishedCount <= 0)
        {
            button.SetState(UIButtonColor.State.Normal, true);
            label.text = Localization.Get("UI_BUTTON_CHARGE");
        }
        else if (awarded.Count > 0)
        {
            button.SetState(UIButtonColor.State.Disabled, true);
            label.text = Localization.Get("UI_BUTTON_GOT");
        }
        else
        {
            button.SetState(UIButtonColor.State.Normal, true);
            label.text = Localization.Get("UI_BUTTON_GET");
        }

        string photoName = "photo_shouchong";
        string texturePath = "Textures/Activity/" + photoName;
        Texture texPhoto = TextureGenerator.GetTexture(texturePath);
        // A missing texture hides the picture instead of showing an empty one.
        if (texPhoto != null)
        {
            texActivity.gameObject.SetActive(true);
            texActivity.mainTexture = texPhoto;
        }
        else
        {
            texActivity.gameObject.SetActive(false);
        }

        RESINFO.ActivityBonusData bonus = Singleton<ProfileHelper>.Instance.GetFirstPurchaseConfig();
        // Each of the four config slots is added only when its type is non-zero, so skipped slots
        // leave no gaps in rewardItems.
        if (bonus.iStuffType1 != 0)
        {
            REWARD_ITEM DropContent = new REWARD_ITEM((int)bonus.iStuffType1, bonus.iStuffID1, bonus.iStuffNum1);
            rewardItems.Add(DropContent);
        }
        if (bonus.iStuffType2 != 0)
        {
            REWARD_ITEM DropContent = new REWARD_ITEM((int)bonus.iStuffType2, bonus.iStuffID2, bonus.iStuffNum2);
            rewardItems.Add(DropContent);
        }
        if (bonus.iStuffType3 != 0)
        {
            REWARD_ITEM DropContent = new REWARD_ITEM((int)bonus.iStuffType3, bonus.iStuffID3, bonus.iStuffNum3);
            rewardItems.Add(DropContent);
        }
        if (bonus.iStuffType4 != 0)
        {
            REWARD_ITEM DropContent = new REWARD_ITEM((int)bonus.iStuffType4, bonus.iStuffID4, bonus.iStuffNum4);
            rewardItems.Add(DropContent);
        }

        // Slots are filled by index and the rest are hidden. For example, two configured rewards
        // with four slots fill slots 0 and 1 and hide slots 2 and 3. Configured rewards beyond
        // rewards.Length are not shown.
        for (int i = 0; i < rewards.Length; ++i)
        {
            if (i < rewardItems.Count)
            {
                rewards[i].initWithRewardData(rewardItems[i]);
            }
            rewards[i].gameObject.SetActive(i < rewardItems.Count);
        }
    }

    public void OnPurchaseClicked()
    {
        if (finishedCount <= 0)
        {
            Singleton<PopupManager>.Instance.CloseCurrentPopup();
            Singleton<MenuInterface>.Instance.GoToPurChase();
        }
        else
        {
            // The awarded list is read again, so this check uses current pool data instead of the
            // copy taken in init.
            awarded = CDataPool.GetMe().Activity_GetAwarded(2);
            if (awarded.Count <= 0)
            {
                AskFetchReward();
            }
            else
            {
                Logger.LogError("First Purchase Pick Reward Error");
            }
        }
    }

    public void AskFetchReward()
    {
        Singleton<SummonInfo>.Instance.CacheCurrentHeroIds();
        // The activity's group id comes from its profile in CDataPool and goes into the submit
        // packet alongside activity id 2.
        ActivityProfile profile = CDataPool.GetMe().Activity_GetActivity(2);

        CGMissionSubmit cgActivityFinish = new CGMissionSubmit();
        cgActivityFinish.SetType((byte)6);
        cgActivityFinish.SetID(2u);
        cgActivityFinish.SetGroup((uint)profile.GetGroupId());
        cgActivityFinish.SetIndex(0);
        NetManager.GetMe().SendCSPacket(cgActivityFinish, GameResponseAskFetchReward);
        // The overlay shown here is released in GameResponseAskFetchReward.
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network);
    }

    private void ConfirmFetchReward(bool ok)
    {
    }

    private void GameResponseAskFetchReward(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        // This shows the rewardItems list built in init, not data read from the reply. It then
        // sets the button to the same disabled state that init uses once an award exists.
        Singleton<FetchRewardManager>.Instance.ShowReward(rewardItems,
                                                        ConfirmFetchReward);
        button.SetState(UIButtonColor.State.Disabled, true);
        label.text = Localization.Get("UI_BUTTON_GOT");
    }

    public void OnClickReward(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        EquipItem equipitem = obj.GetComponent<EquipItem>();
        // Only items with a non-zero tipType open the info popup, which is passed a count of 1.
        if (equipitem != null && equipitem.tipType != 0)
        {
            Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ItemInfoPopu, new ItemInfoParam(equipitem.tipType, equipitem.tipID, 1));
        }
    }
}
