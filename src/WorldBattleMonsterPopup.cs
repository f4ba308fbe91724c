/*
 * Shows one world-battle monster log entry: the monster's avatar and name, the tile coordinates,
 * up to three of the player's heroes, a first-kill note, and a centred row of rewards. initWithLog
 * must run first, because it stores the log and list item that every click handler and callback
 * reads. The lock and delete clicks send a CGWorldlogOperate packet for the entry's pool index and
 * show a network loading overlay. Their callbacks hide the overlay, then either update the lock
 * state or remove the list item and close the popup, or show a not-found prompt.
 */
using UnityEngine;

public class WorldBattleMonsterPopup : PopupBase
{
	public Avatar monsterAvatar;
	public UILabel labelMonsterName;
	public UILabel labelTile;
	public Avatar[] heroAvatars;
	public UILabel labelTiredNum;
	public UILabel labelDecreaseNum;
	public UISprite spriteBG;
	public UILabel labelFirst;
	public UISprite spriteGold;
	public UILabel labelGold;
	public EquipItem[] equipItems;
	public UILabel[] labelGems;
	public UILabel labelLock;
	
	private WorldBattleLogItem m_LogItem;
	private WORLDLOG_INFO m_LogInfo;
	
	public WorldBattleMonsterPopup() : base(PopupTypes.ePT_WorldBattleMonsterPopup)
	{
	}
	
	public void initWithLog(WorldBattleLogItem logItem, WORLDLOG_INFO log)
	{
		m_LogItem = logItem;
		m_LogInfo = log;
		
		// The monster comes from the first opposing hero's ID offset by 20, so the opposing team
		// must have at least one entry.
		RESINFO.WorldMonsterData monsterData = Singleton<ProfileHelper>.Instance.GetWorldMonsterData(m_LogInfo.m_OpTeam.m_HeroBrief[0].m_HeroID - 20);
		AvatarData monsterAvatarData = new AvatarData(monsterData.iModel, 1, monsterData.iLevel, 1);
		monsterAvatar.showAsMonster(monsterAvatarData);
		
		// Tile indexes are stored row by row, 420 per row; for example, index 1265 gives x = 5, y
		// = 3.
		uint x = m_LogInfo.m_TileIndex % 420u;
		uint y = m_LogInfo.m_TileIndex / 420u;
		labelMonsterName.text = Localization.Get("MonsterName_ID_" + monsterData.iModel);
		labelTile.text = string.Format("[u]<{0},{1}>[/u]", x, y);
		
		// Exactly three slots are read from the player's team; setMyHero skips indexes beyond
		// heroAvatars and hides slots whose hero ID is 0.
		for(uint i = 0; i < 3u; ++i)
		{
			setMyHero(i, m_LogInfo.m_MyTeam.m_HeroBrief[i]);
		}
		
		bool b_FirstKill = (m_LogInfo.m_FirstKill == 1);
		labelFirst.gameObject.SetActive(b_FirstKill);
		if(b_FirstKill)
		{
			labelFirst.text = string.Format(Localization.Get("UI_TEXT_WORLD_BATTLE_FIRST_KILL"), monsterData.iLevel, (monsterData.iLevel + 1));
		}
	
		// layoutWidth starts at the gold icon's width and grows with each shown reward; itemIndex
		// stays -1 when no item reward was placed.
		int layoutWidth = spriteGold.width;
		int itemIndex = -1;
		foreach(REWARD_ITEM reward in m_LogInfo.m_Reward)
		{
			// Rewards with a zero ID, type or count are treated as empty slots.
			if(reward.m_RewardId == 0 || reward.m_RewardType == 0 || reward.m_RewardNum == 0)
				continue;
			
			ENUM_REWARD_TYPE type = (ENUM_REWARD_TYPE)reward.m_RewardType;
			if(type == ENUM_REWARD_TYPE.REWARD_TYPE_CURRENCY)
			{
				//唯一的金币
				labelGold.text = string.Format("x{0}", reward.m_RewardNum);
				layoutWidth += labelGold.width;
				layoutWidth += 10;
			}
			else if(type == ENUM_REWARD_TYPE.REWARD_TYPE_ITEM)
			{
				// Item rewards past the last equip slot still raise itemIndex but are neither
				// filled nor measured.
				++itemIndex;
				if(itemIndex >= 0 && itemIndex < equipItems.Length)
				{
					equipItems[itemIndex].initWithRewardData(reward);
					labelGems[itemIndex].text = string.Format("x{0}", reward.m_RewardNum);
					// These 80 units match the two 40-unit steps used when each item is positioned
					// below.
					layoutWidth += 80;
					layoutWidth += labelGems[itemIndex].width;
				}
			}
		}
		
		//居中布局
		int banchWidth = -(layoutWidth / 2);
		
		// Starting at minus half the width centres the row on zero; for example, icon 30, gold
		// label 50 and one item with label 20 give 190, so the icon sits at -95, the label at -55,
		// the item at 35 and its count at 75.
		var position = spriteGold.transform.localPosition;
		position.x = banchWidth;
		spriteGold.transform.localPosition = position;
		banchWidth += spriteGold.width + 10;
		
		position = labelGold.transform.localPosition;
		position.x = banchWidth;
		labelGold.transform.localPosition = position;
		banchWidth += labelGold.width;
		
		// Slots up to itemIndex are placed left to right; the rest are hidden.
		for(int i = 0; i < equipItems.Length; ++i)
		{
			if(i <= itemIndex)
			{
				banchWidth += 40;
				
				position = equipItems[i].transform.localPosition;
				position.x = banchWidth;
				equipItems[i].transform.localPosition = position;
				banchWidth += 40;
				
				position = labelGems[i].transform.localPosition;	
				position.x = banchWidth;
				labelGems[i].transform.localPosition = position;
				banchWidth += labelGems[i].width;
			}
			else
			{
				equipItems[i].gameObject.SetActive(false);
				labelGems[i].gameObject.SetActive(false);
			}
		}
		
		refreshLockText();
	}
	
	public void setMyHero(uint index, HERO_BRIEF_INFO heroInfo)
	{
		if(index < heroAvatars.Length)
		{
			if(heroInfo.m_HeroID != 0)
			{
				heroAvatars[index].showAs(heroInfo);
			}
			else
			{
				heroAvatars[index].gameObject.SetActive(false);
			}
		}
	}
	
	public void refreshLockText()
	{
		// A locked entry (flag 1) shows the unlock text, and any other value shows the lock text.
		labelLock.text = m_LogInfo.m_bLocked == 1 ? Localization.Get("UI_TEXT_WORLD_BATTLE_UNLOCK") : Localization.Get("UI_TEXT_WORLD_BATTLE_LOCK");
	}
	
	public void onTileClick()
	{
		int tileX = (int)m_LogInfo.m_TileIndex % 420;
		int tileY = (int)m_LogInfo.m_TileIndex / 420;
		OpenURLOnClick.JumpToWorldCoodinate(tileX, tileY);
	}
	
	public void onLockClick()
	{
		CGWorldlogOperate packet = new CGWorldlogOperate();
		// Flag 6 requests a lock toggle; the delete request below uses flag 3 on the same packet
		// type.
		packet.SetFlag(6);
		packet.SetMainType((byte)WORLD_LOG_MAIN_TYPE.WL_MT_MONSTER);
		packet.AddPoolIndex(m_LogInfo.m_nPoolIndex);
		NetManager.GetMe().SendCSPacket(packet, lockCallback);
		MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
	}
	
	public void lockCallback(CSMsgResult result, Packet msg)
	{
		// The overlay is released for every result; failed sends and other return codes change
		// nothing else.
		MenuLoading.ReleaseObject();
		if(result == CSMsgResult.Success)
		{
			GCRetWorldlogOperate r = msg as GCRetWorldlogOperate;
			if(r != null)
			{
				PMRRETURN ret = (PMRRETURN)r.GetReturn();
				switch(ret)
				{
					case PMRRETURN.PMR_SUCCESS:
						// The local flag flips only after the server confirms, and then both this
						// popup and the list item are refreshed.
						m_LogInfo.m_bLocked = (m_LogInfo.m_bLocked == 1 ? (byte)0 : (byte)1);
						refreshLockText();
						m_LogItem.setLockState();
						break;
					case PMRRETURN.PMR_NOT_FOUND_MAIL:
						Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_TEXT_WORLD_BATTLE_LOG_NOT_FOUND"));
						break;
				}
			}
		}
	}
	
	public void onDeleteClick()
	{
		CGWorldlogOperate packet = new CGWorldlogOperate();
		packet.SetFlag(3);
		packet.SetMainType((byte)WORLD_LOG_MAIN_TYPE.WL_MT_MONSTER);
		packet.AddPoolIndex(m_LogInfo.m_nPoolIndex);
		NetManager.GetMe().SendCSPacket(packet, deleteCallback);
		MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
	}
	
	public void deleteCallback(CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject();
		if(result == CSMsgResult.Success)
		{
			GCRetWorldlogOperate r = msg as GCRetWorldlogOperate;
			if(r != null)
			{
				PMRRETURN ret = (PMRRETURN)r.GetReturn();
				switch(ret)
				{
					case PMRRETURN.PMR_SUCCESS:
						// The list item is removed before the popup closes, so the log list no
						// longer shows the deleted entry.
						m_LogItem.remove();
						Singleton<PopupManager>.Instance.CloseCurrentPopup();
						break;
					case PMRRETURN.PMR_NOT_FOUND_MAIL:
						Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_TEXT_WORLD_BATTLE_LOG_NOT_FOUND"));
						break;
				}
			}
		}
	}
}
