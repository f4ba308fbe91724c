/*
 * One reward slot in the summon result popup. Show starts the slot animation and builds an
 * EquipItem for the reward. For reward type 5 it also turns an already-owned hero into souls and
 * marks the slot as needing the hero detail popup. Update waits for the animation to end, reveals
 * the name label and opens that popup, and the popup's ShowFinish callback clears isShowing. The
 * result popup polls IsFinish before revealing the next slot.
 */
using UnityEngine;
using System;

public class SummonThing : MonoBehaviour
{
	/// <summary>
	/// Keeps the hero reward id as received, for the detail popup, even after the reward is
	/// converted to souls.
	/// </summary>
	uint heroItemId;
	bool isPlaying;
	bool isShowing;
	REWARD_ITEM rewardInfo;
	UILabel lblName;
	public EquipItem equipItem;
    UISummonHeroDetail.SHDSummonState summonState;

	/// <summary>
	/// True once the animation has stopped and any hero detail popup has reported back.
	/// </summary>
	public bool IsFinish
	{
		get
		{
			return !isPlaying && !isShowing;
		}
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(isPlaying){
			if(!animation.isPlaying){
				isPlaying = false;
				lblName.gameObject.SetActive(true);

				// isPlaying is cleared first, so the hero popup opens only once per Show.
				if(isShowing)
					ShowHero();
			}
		}
	}

	public void Show(GameObject itemPrefab, REWARD_ITEM info, UILabel lbl)
	{
		rewardInfo = info;
		isPlaying = true;
		// Assigned before ConvertHeroToSoul, which writes the name into this label; Update makes
		// the label visible when the animation ends.
		lblName = lbl;

		if(animation != null)
		{
			animation.Play();
		}
		else
		{
			Logger.LogError("Have no animation!!");
			// Without an animation the slot reports finished at once, and no item is built.
			isPlaying = false;
			return;
		}
		
		if(rewardInfo.m_RewardType == 5)
			isShowing = true;
		else 
			isShowing = false;

		ConvertHeroToSoul(rewardInfo);

		DROP_ITEM item;
		item = new DROP_ITEM();
		item.m_ItemIndex = rewardInfo.m_RewardId;
		item.m_ItemCount = (ushort)rewardInfo.m_RewardNum;

		GameObject go = NGUITools.AddChild(gameObject, itemPrefab);
		equipItem = go.GetComponent<EquipItem>();			
		equipItem.initWithItemInfo(item);
		// Currency rewards swap the icon for a sprite named from the resource type and currency
		// id, and hide the avatar sprite.
		if(info.m_RewardType == (uint)ItemRewardType.ERD_CURRENCY)
		{
			equipItem.sprEquip.spriteName = string.Format("Currency_{0:D}_{1:D}", (int)eResType.eRES_TYPE_ICON, (int)info.m_RewardId);
			equipItem.sprEquip.gameObject.SetActive(true);
			equipItem.sprAvatar.gameObject.SetActive(false);
		}		
	}
	
	public void ShowForView(GameObject itemPrefab, REWARD_ITEM info, UILabel lbl)
	{
		// Display without conversion or hero popup. A type-3 reward whose id matches only
		// character data is relabelled as type 5. isPlaying is set although no animation is
		// started, and it clears on the next Update where the animation is not playing.
		if(info.m_RewardType == 3)
		{
			RESINFO.ItemData itemData = Singleton<ProfileHelper>.Instance.getItemData((int)info.m_RewardId);
			RESINFO.CharBaseData charData = Singleton<ProfileHelper>.Instance.getCharBaseDataById((int)info.m_RewardId);
			if(itemData == null && charData != null)
			{
				info.m_RewardType = 5;
			}
		}

		rewardInfo = info;
		isPlaying = true;
		lblName = lbl;
		
		DROP_ITEM item;
		item = new DROP_ITEM();
		item.m_ItemIndex = rewardInfo.m_RewardId;
		item.m_ItemCount = (ushort)rewardInfo.m_RewardNum;
		
		GameObject go = NGUITools.AddChild(gameObject, itemPrefab);
		equipItem = go.GetComponent<EquipItem>();			
		equipItem.initWithItemInfo(item);
		if(info.m_RewardType == (uint)ItemRewardType.ERD_CURRENCY)
		{
			equipItem.sprEquip.spriteName = string.Format("Currency_{0:D}_{1:D}", (int)eResType.eRES_TYPE_ICON, (int)info.m_RewardId);
			equipItem.sprEquip.gameObject.SetActive(true);
			equipItem.sprAvatar.gameObject.SetActive(false);
		}

		string name = string.Empty;
		if(info.m_RewardType == 5)
		{
			RESINFO.CharBaseData character = Singleton<ProfileHelper>.Instance.getCharBaseDataById((int)info.m_RewardId);
			if(character != null)
			{
				string strId = string.Format("HeroName_ID_{0:D2}", (int)character.iCategory);
				name = Localization.Get(strId);
			}
		}
		else if(info.m_RewardType == 3)
		{
			RESINFO.ItemData itemData = Singleton<ProfileHelper>.Instance.getItemData((int)info.m_RewardId);
			String itemName = StringUtility.UTF8BytesToString(ref itemData.szName);
			name = Localization.Get(itemName);
		}
		else if(info.m_RewardType == (uint)ItemRewardType.ERD_CURRENCY)
		{
			name = Localization.Get(string.Format("Currency_{0:D}_{1:D}", (int)eResType.eRES_TYPE_ICON, (int)info.m_RewardId));
		}
		
		lblName.text = name;
	}
	
	void ConvertHeroToSoul(REWARD_ITEM item)
	{
		if(item.m_RewardType == 5)
		{
			heroItemId = item.m_RewardId;
			RESINFO.CharBaseData data = Singleton<ProfileHelper>.Instance.getCharBaseDataById((int)item.m_RewardId);
			int type = data.iCategory;
			summonState = UISummonHeroDetail.SHDSummonState.SHDSS_NewHero;

            // When a hero of the same category is owned, the reward becomes that hero's souls:
            // GetConvertSoulNumber rewrites the count, the id becomes the soul id, and isFull
            // picks OldHero over OldNewHero. Otherwise the state stays NewHero.
            if (Singleton<SummonInfo>.Instance.IsHeroExist(type))
            {
                item.m_RewardType = (uint)ItemRewardType.ERD_SOUL;
                bool isFull = Singleton<SummonInfo>.Instance.GetConvertSoulNumber(ref item.m_RewardNum, item.m_RewardId);
                item.m_RewardId = (uint)data.iSoulID;
                summonState = isFull ? UISummonHeroDetail.SHDSummonState.SHDSS_OldHero 
                    : UISummonHeroDetail.SHDSummonState.SHDSS_OldNewHero;
            }
            Singleton<SummonInfo>.Instance.RefreshHeroId(item.m_RewardId);
		}

		// The name is looked up from the possibly converted reward, so a converted hero is named
		// by its soul item.
		string name = string.Empty;
		if(item.m_RewardType == 5)
		{
			RESINFO.CharBaseData data = Singleton<ProfileHelper>.Instance.getCharBaseDataById((int)item.m_RewardId);
			if(data != null)
			{
				string strId = string.Format("HeroName_ID_{0:D2}", (int)data.iCategory);
				name = Localization.Get(strId);
			}
		}
		else if(item.m_RewardType == 3)
		{
			RESINFO.ItemData itemData = Singleton<ProfileHelper>.Instance.getItemData((int)item.m_RewardId);
			String itemName = StringUtility.UTF8BytesToString(ref itemData.szName);
			name = Localization.Get(itemName);
		}
		else if(item.m_RewardType == (uint)ItemRewardType.ERD_CURRENCY)
		{
			name = Localization.Get(string.Format("Currency_{0:D}_{1:D}", (int)eResType.eRES_TYPE_ICON, (int)item.m_RewardId));
		}

		lblName.text = name;
	}
	
	void ShowHero()
	{
		SummonHeroDetailParam param = new SummonHeroDetailParam(heroItemId, rewardInfo, summonState, ShowFinish);
		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_SummonHeroDetail, param);
	}
	
	void ShowFinish()
	{
		isShowing = false;
	}
}
