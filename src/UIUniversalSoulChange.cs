/*
 * Popup with two modes chosen by the param: compounding pieces of item 12599 into item 2599, or
 * exchanging 2599 for the hero's evolution pieces. Fresh fills the icons, progress bar and buttons
 * from the current inventory. Both button paths send a CGExchangeAction, and the shared response
 * handler runs Fresh again, so the counts on screen follow the server's result.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIUniversalSoulChange : PopupBase
{
	public GameObject soulFrag2Soul;
	public GameObject soul2HeroSoul;
	public EquipItem srcItem;
	public EquipItem destItem;
	private int destSoulCount;
	public UIButton btnChangeSoul;
	public UILabel lblChangeSoulTip;
	public UIProgressBar progress;
	public UILabel lblProgressTip;
	public UIButton btnOnce;
	public UIButton btnTen;

	private int destItemID;
	private HeroProfile heroProfile;
	private bool isCompound = true;
	
	public UIUniversalSoulChange() : base(PopupTypes.ePT_UniversalSoulChange)
	{}
	
	// Use this for initialization
	public override void init (PopupParam param)
	{
		if(param != null)
		{
			UniversalSoulParam sParam = param as UniversalSoulParam;
			this.isCompound = sParam.isCompound;
			this.heroProfile = sParam.heroProfilej;
			this.Fresh();
		}
		else
			Debug.LogError("ui universal soul exchange need param!!!");
	}
	
	public void Fresh()
	{
		soulFrag2Soul.SetActive(this.isCompound);
		soul2HeroSoul.SetActive(!this.isCompound);
		if(this.isCompound)
		{
			ExchangeEquips req = new ExchangeEquips(2599);
			bool res = Singleton<ProfileHelper>.Instance.GetCompoundInfo(ref req);
			if(req.equipNum.Count != 1)
			{
				Debug.LogError("config error!!!");
				return;
			}
			int count = Singleton<PlayerProfile>.Instance.getItemCount(12599);
			srcItem.initWithItemData(12599, count);
			// equipNum[0] is the number of pieces per soul: 25 pieces at 10 each give 2, and the
			// remainder is left over.
			destSoulCount = count/req.equipNum[0];
			destItem.initWithItemData(2599, destSoulCount);
			btnChangeSoul.SetEnable(destSoulCount > 0);
			lblChangeSoulTip.text = Localization.Get("SoulPieces_Combin");
		}
		else
		{
			int soulCount = Singleton<PlayerProfile>.Instance.getItemCount(2599);
			srcItem.initWithItemData(2599, soulCount);
			int star = heroProfile.star;
			// Star 5 and above look up star-4 data, but the division below uses the real star, so
			// star 5 keeps the full count.
			if(star >= 5)
				star = 4;
			int need = 0;
			int destId = 0;
			int ownedPieces = 0;
			int money = 0;
			RESINFO.EvolutionData d = Singleton<ProfileHelper>.Instance.getEvolutionData(heroProfile.baseData.iCategory, star);
			if(d != null)
			{
				need = d.iSumDebris;
				destId = d.iDebrisID;
				ownedPieces = Singleton<PlayerProfile>.Instance.getItemCount(destId);
				money = d.iGoldCost;
			}
			destItemID = destId;
			// Per-star divisor: an iSumDebris of 60 needs 30 at star 3 and 20 at star 4.
			if(heroProfile.star == 3)
				need /= 2;
			else if(heroProfile.star == 4)
				need /= 3;
			// When no evolution data is found, need stays 0 and ownedPieces/need is NaN or infinity;
			// Mathf.Min caps only the upper side.
			progress.value = Mathf.Min(1f, (float)ownedPieces/need);
			lblProgressTip.text = ownedPieces + "/" + need;
			destItem.initWithItemData(destId, ownedPieces);
			btnOnce.SetEnable(soulCount > 0);
			// The ten button needs at least two souls; a single soul only enables the one-exchange
			// button.
			btnTen.SetEnable(soulCount > 1);
			if(soulCount > 1)
			{
				UILabel lblBtn = btnTen.gameObject.transform.FindChild("LabelEquip").GetComponent<UILabel>();
				// The ten button shows the real amount, capped at 10, so 7 souls show 7.
				int count = soulCount<10 ? soulCount : 10;
				lblBtn.text = string.Format(Localization.Get("UI_TRANSFORM_TIMES"), count);
			}
		}
	}
	
	public void OnCompound()
	{
		CGExchangeAction req = new CGExchangeAction();
		req.SetID(2599);
		req.SetCount(this.destSoulCount);
		req.SetType((byte)ExchageType.EXCH_TYPE_EQUIP_COMPOUND);
		NetManager.GetMe().SendCSPacket(req, new CSMsgDelegate(this.GameResponseExchange));
		// The loading overlay is released in GameResponseExchange.
		MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
	}
	
	public void OnExchangeOne()
	{
		this.OnExchange(1);
	}

	public void OnExchangeTen()
	{
		// Exchanges up to 10 of the owned 2599 items.
		int count = Mathf.Min(10, Singleton<PlayerProfile>.Instance.getItemCount(2599));
		this.OnExchange(count);
	}

	private void OnExchange(int count)
	{
		// With zero owned items, OnExchangeTen sends nothing.
		if(count == 0)
			return;
		Singleton<SummonInfo>.Instance.CacheCurrentHeroIds();
		CGExchangeAction req = new CGExchangeAction();
		req.SetCount(count);
		req.SetID(this.destItemID);
		req.SetType((byte)ExchageType.EXCH_TYPE_EQUIP_ESSENCE);
		NetManager.GetMe().SendCSPacket(req, new CSMsgDelegate(this.GameResponseExchange));
	}

	private void GameResponseExchange(CSMsgResult result, Packet msg)
	{
		if(this.isCompound)
		{
			List<REWARD_ITEM> items = new List<REWARD_ITEM>();
			// destSoulCount still holds the value from the last Fresh, so the reward is shown
			// before Fresh runs below.
			REWARD_ITEM item = new REWARD_ITEM((int)REWARD_TYPE.REWARD_TYPE_ITEM, 2599, this.destSoulCount);
			items.Add(item);
			Singleton<FetchRewardManager>.Instance.ShowReward(items, null, DROP_ADDRESS.A_NONE);
		}
		MenuLoading.ReleaseObject();
		this.Fresh();
	}
}
