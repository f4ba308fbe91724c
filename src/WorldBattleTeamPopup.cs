/*
 * Fills a battle-report popup from one world-battle log record: names, avatars, levels, power,
 * tile coordinates, per-hero avatars and rewards for both sides, varied by battle type.
 * initWithLog must run first, because it stores the log and the optional list item that every
 * other method reads. The lock and delete buttons send a CGWorldlogOperate request keyed by the
 * log's pool index. Their callbacks then toggle the local lock flag, or remove the list item and
 * close the popup. Tile clicks unpack a tile index back into map coordinates and jump there.
 */
using UnityEngine;

public class WorldBattleTeamPopup : PopupBase
{
	public UISprite spriteFlag;
	public UISprite spriteAttack;
	public UILabel labelMyName;
	public UISprite spriteMyAvatar;
	public UILabel labelMyLevel;
	public UILabel labelMyTile;
	public UILabel labelMyPower;
	public UILabel labelMyPowerNum;
	public UILabel labelEnemyName;
	public UISprite spriteEnemyAvatar;
	public UILabel labelEnemyLevel;
	public UILabel labelEnemyTile;
	public UILabel labelEnemyPower;
	public UILabel labelEnemyPowerNum;
	public UILabel labelBattleTile;

	public WorldBattleAvatar[] myHeroAvatars;
	public WorldBattleAvatar[] enemyHeroAvatars;

	public UISprite spriteVS;
	public UILabel lableRound;

	//reward part
	public GameObject ObjRewardBG;
	public UILabel labelRewardTitle;
	public UISprite spriteRewardPrefab;
	public UILabel labelRewardPrefab;
	public EquipItem equipRewardPrefab;

	//damage
	public GameObject ObjDamageBG;
	public UILabel labelHeroNum;
	public UILabel labelDamageNum;

	//button
	public UIButton btnLock;
	public UIButton btnDetail;
	public UIButton btnShare;
	public UIButton btnDelete;
	/// <summary>
	/// Set by initWithLog and read by every later method. lockCallback flips its m_bLocked in
	/// place, so the popup's copy follows a successful lock toggle without re-reading the log.
	/// </summary>
	private WORLDLOG_INFO m_LogInfo;
	/// <summary>
	/// May be null when the popup is opened without a list entry. initWithLog then hides share,
	/// lock and delete, and both callbacks check for null before using it.
	/// </summary>
	private WorldBattleLogItem m_LogItem;


	public WorldBattleTeamPopup() : base(PopupTypes.ePT_WorldBattleTeamPopup){}
	public void initWithLog(WorldBattleLogItem item, WORLDLOG_INFO log)
	{
		m_LogItem = item;
		m_LogInfo = log;
		WORLD_BATTLE_TYPE type = (WORLD_BATTLE_TYPE)log.m_Type;
		// Only a result of 1 shows the win icon; every other value shows the lose icon.
		spriteFlag.spriteName = (m_LogInfo.m_Result == 1) ? "icon_win" : "icon_lose";

		// For these five defending types the attack icon is replaced by the defense icon. For all
		// other types the sprite keeps whatever the prefab set.
		if(type == WORLD_BATTLE_TYPE.WORLD_BATTLE_BE_OCCUPY || type == WORLD_BATTLE_TYPE.WORLD_BATTLE_BE_PLUNDER
		   || type == WORLD_BATTLE_TYPE.WORLD_BATTLE_BE_RESOURCE || type == WORLD_BATTLE_TYPE.WORLD_BATTLE_THRONE_BE_OCCUPY
		   || type == WORLD_BATTLE_TYPE.WORLD_BATTLE_THRONE_BE_OCCUPY_BRIEF)
		{
			spriteAttack.spriteName = "icon_defense";
			spriteAttack.MakePixelPerfect();
		}

		string myName = string.Empty;
		// The name bytes are decoded only when their size is positive; otherwise myName stays
		// empty and the label shows just the guild part or nothing.
		if(m_LogInfo.m_MyNameSize > 0)
		{
			myName = StringUtility.UTF8BytesToString(ref m_LogInfo.m_MyName);
			labelMyName.text = myName;
		}

		string myGuild = string.Empty;
		if(m_LogInfo.m_MyGuildSize > 0)
		{
			myGuild = StringUtility.UTF8BytesToString(ref m_LogInfo.m_MyGuildName);
			// With a guild, the label becomes "name(guild)"; with a name but no guild it is the
			// bare name.
			labelMyName.text = string.Format("{0}({1})", myName, myGuild);
		}
		else
		{
			labelMyName.text = myName;
		}

		spriteMyAvatar.spriteName = string.Format("avatar_{0:D3}", log.m_MyTeam.m_Icon);
		labelMyLevel.text = log.m_MyTeam.m_Level.ToString();
		labelMyPowerNum.text = log.m_MyTeam.m_HeroesPower.ToString();
		// Tile indices pack a grid 420 columns wide, row by row: x = index % 420 and y = index /
		// 420. For example, 1265 gives <5,3>. The [u] tags underline the text in the label.
		uint tilex = log.m_MyTeam.m_CastleTile % 420u;
		uint tiley = log.m_MyTeam.m_CastleTile / 420u;
		string tileString = string.Format("[u]<{0},{1}>[/u]", tilex, tiley);
		labelMyTile.text = tileString;

		tilex = log.m_TileIndex % 420u;
		tiley = log.m_TileIndex / 420u;
		tileString = string.Format("[u]<{0},{1}>[/u]", tilex, tiley);
		labelBattleTile.text = tileString;

		// Occupy against a team whose Guid is 0 labels the enemy with the localized hero name for
		// its icon number, formatted to two digits.
		if(type == WORLD_BATTLE_TYPE.WORLD_BATTLE_OCCUPY && m_LogInfo.m_OpTeam.m_Guid == 0)
		{
			labelEnemyName.text = Localization.Get(string.Format("HeroName_ID_{0:D2}", m_LogInfo.m_OpTeam.m_Icon));
			spriteEnemyAvatar.spriteName = string.Format("avatar_{0:D3}", log.m_OpTeam.m_Icon);
			labelEnemyLevel.text = log.m_OpTeam.m_Level.ToString();
			labelEnemyPowerNum.text = log.m_OpTeam.m_HeroesPower.ToString();
		}
		else if(type == WORLD_BATTLE_TYPE.WORLD_BATTLE_MONSTER)
		{
			// The monster's data is looked up by its icon minus 20. Name, sprite, level and power
			// then come from that profile data rather than from the log's team fields.
			RESINFO.WorldMonsterData monsterData = ProfileHelper.Instance.GetWorldMonsterData(m_LogInfo.m_OpTeam.m_Icon - 20);
			labelEnemyName.text = Localization.Get(string.Format("MonsterName_ID_{0}", monsterData.iModel));
			spriteEnemyAvatar.spriteName = string.Format("monster_{0}", monsterData.iModel);
			labelEnemyLevel.text = monsterData.iLevel.ToString();
			labelEnemyPowerNum.text = monsterData.iPower.ToString();
		}
		else if(type == WORLD_BATTLE_TYPE.WORLD_BATTLE_ACTIVITY)
		{
			labelEnemyName.text = Localization.Get(string.Format("HeroName_ID_{0:D2}", m_LogInfo.m_OpTeam.m_Icon));
			spriteEnemyAvatar.spriteName = string.Format("avatar_{0:D3}", log.m_OpTeam.m_Icon);
			labelEnemyLevel.text = log.m_OpTeam.m_Level.ToString();
			labelEnemyPowerNum.text = log.m_OpTeam.m_HeroesPower.ToString();
		}
		else if(type == WORLD_BATTLE_TYPE.WORLD_BATTLE_GUILD_BOSS)
		{
			// Guild boss uses a fixed avatar and a localized title. The level comes from boss data
			// found by the first hero slot's ID, power shows "-", and the VS sprite is hidden.
			spriteEnemyAvatar.spriteName = "avatar_999";			
			RESINFO.GuildBossData bossData = ProfileHelper.Instance.getGuildBossData(log.m_OpTeam.m_HeroBrief[0].m_HeroID);
			labelEnemyName.text = Localization.Get("UI_ACTIVITY_GUILD_BOSS");
			labelEnemyLevel.text = bossData.iLevel.ToString();
			labelEnemyPowerNum.text = "-";
			spriteVS.gameObject.SetActive(false);
		}
		else
		{
			// All remaining types decode the opponent's name from the log and append the opponent
			// guild in parentheses when its size is positive.
			string opptName = StringUtility.UTF8BytesToString(ref log.m_OpptName);
			if(log.m_GuildSize > 0)
			{
				string oppGuild = StringUtility.UTF8BytesToString(ref log.m_GuildName);
				labelEnemyName.text = string.Format("{0}({1})", opptName, oppGuild);
			}
			else
			{
				labelEnemyName.text = opptName.ToString();
			}
			spriteEnemyAvatar.spriteName = string.Format("avatar_{0:D3}", log.m_OpTeam.m_Icon);
			labelEnemyLevel.text = log.m_OpTeam.m_Level.ToString();
			labelEnemyPowerNum.text = log.m_OpTeam.m_HeroesPower.ToString();
		}

		// The enemy castle tile is filled in the same way after every branch, including monster
		// and boss battles.
		tilex = log.m_OpTeam.m_CastleTile % 420u;
		tiley = log.m_OpTeam.m_CastleTile / 420u;
		tileString = string.Format("[u]<{0},{1}>[/u]", tilex, tiley);
		labelEnemyTile.text = tileString;
		// The localized round string is used as a format with the round count as {0}.
		lableRound.text = string.Format(Localization.Get("UI_LOG_BATTLE_ROUND"),log.m_BattleRound);

		uint myDamage = 0;
		uint oppDamage = 0;
		// Guild-boss reports show damage instead of energy. Over the three slots, the loop counts
		// heroes with a nonzero ID and sums each team's damage. Each avatar then gets its own
		// damage and its share of the team total. For example, damages 100, 300 and 0 give a total
		// of 400 and ratios 0.25, 0.75 and 0.
		if(type == WORLD_BATTLE_TYPE.WORLD_BATTLE_GUILD_BOSS)
		{
			int joinNum = 0;
			// The loops assume three slots; the avatar helpers ignore any index past the end of
			// their avatar arrays.
			for(uint i = 0; i < 3u; ++i)
			{
				if(log.m_MyTeam.m_HeroBrief[i].m_HeroID > 0)
				{
					joinNum++;
				}
				myDamage += log.m_MyTeam.m_HeroDamage[i];
				oppDamage += log.m_OpTeam.m_HeroDamage[i];
			}

			for(uint i = 0; i < 3u; ++i)
			{
				showMyHeroDamage(i, log.m_MyTeam.m_HeroBrief[i], log.m_MyTeam.m_HeroDamage[i],(float)log.m_MyTeam.m_HeroDamage[i]/(float)myDamage);
				showEnemyHeroDamage(i, log.m_OpTeam.m_HeroBrief[i], log.m_OpTeam.m_HeroDamage[i], (float)log.m_OpTeam.m_HeroDamage[i]/(float)oppDamage);
			}
			ObjDamageBG.gameObject.SetActive(true);

			labelHeroNum.text = joinNum.ToString();
			labelDamageNum.text = myDamage.ToString();
		}
		else
		{
			// Every other type passes each slot's state, energy and energy cost to the normal
			// avatar setup.
			for(uint i = 0; i < 3u; ++i)
			{
				setMyHero(i, log.m_MyTeam.m_HeroBrief[i],
				          log.m_MyTeam.m_HeroState[i], log.m_MyTeam.m_Energy[i],
				          log.m_MyTeam.m_EnergyCost[i], log.m_MyTeam.m_HeroDamage[i]);
				setEnemyHero(i, log.m_OpTeam.m_HeroBrief[i], log.m_OpTeam.m_HeroState[i],
				             log.m_OpTeam.m_Energy[i], log.m_OpTeam.m_EnergyCost[i], log.m_OpTeam.m_HeroDamage[i]);
			}
		}

		//refresh rewards item
		refreshRewardItems();

		//refresh lock state
		refreshLockState();

		//refresh share button
		btnShare.gameObject.SetActive(Singleton<GuildManager>.Instance.m_GuildID != 0);

		//adjust buttons position -- when share button are not active
		adjustButtonsPosition();

		// The button positions have already been adjusted based on guild membership alone, so
		// hiding these buttons here leaves the remaining layout as computed above.
		if(m_LogItem == null)
		{
			btnShare.gameObject.SetActive(false);
			btnLock.gameObject.SetActive(false);
			btnDelete.gameObject.SetActive(false);
		}
	}

	public void setMyName(string myName)
	{
		labelMyName.text = myName;
	}

	public void setEnemyName(string enemyName)
	{
		labelEnemyName.text = enemyName;
	}

	/// <summary>
	/// An empty slot (hero ID 0) hides its avatar. Against a team whose Guid is 0 the avatar is put
	/// in PVE mode; otherwise it shows energy and cost. The state is applied last in both cases.
	/// </summary>
	public void setMyHero(uint index, HERO_BRIEF_INFO heroInfo, byte state, byte energy, byte energyCost, uint damage)
	{
		if(index < (uint)myHeroAvatars.LongLength)
		{
			if(heroInfo.m_HeroID != 0)
			{
				myHeroAvatars[index].showAs(heroInfo);
				if(m_LogInfo.m_OpTeam.m_Guid == 0)
				{
					myHeroAvatars[index].asPVE();
				}
				else
				{
					myHeroAvatars[index].setCost(energy, energyCost);
				}
				myHeroAvatars[index].setState(state);
			}
			else
			{
				myHeroAvatars[index].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Works like setMyHero, except the look depends on the log type. Monster battles draw a
	/// monster, guild-boss battles draw the boss, and any other type draws the hero from its brief.
	/// </summary>
	public void setEnemyHero(uint index, HERO_BRIEF_INFO heroInfo, byte state, byte energy, byte energyCost, uint damage)
	{
		if(index < (uint)enemyHeroAvatars.LongLength)
		{
			if(heroInfo.m_HeroID != 0)
			{
				if(m_LogInfo.m_OpTeam.m_Guid == 0)
				{
					enemyHeroAvatars[index].asPVE();
				}
				else
				{
					enemyHeroAvatars[index].setCost(energy, energyCost);
				}

				if(m_LogInfo.m_Type == (int)WORLD_BATTLE_TYPE.WORLD_BATTLE_MONSTER)
				{
					// Builds a minimal brief from monster data, with grade and star fixed at 1.
					// The model and level are cast to byte to fit the brief's fields.
					RESINFO.WorldMonsterData monsterData = ProfileHelper.Instance.GetWorldMonsterData(heroInfo.m_HeroID - 20);
					HERO_BRIEF_INFO monsterInfo = new HERO_BRIEF_INFO();
					monsterInfo.m_HeroID = (byte)monsterData.iModel;
					monsterInfo.m_Level = (byte)monsterData.iLevel;
					monsterInfo.m_Grade = (byte)1;
					monsterInfo.m_Star = (byte)1;
					enemyHeroAvatars[index].showAsMonster(monsterInfo);
				}
				else if(m_LogInfo.m_Type == (int)WORLD_BATTLE_TYPE.WORLD_BATTLE_GUILD_BOSS)
				{
					enemyHeroAvatars[index].showAsBoss(1);
				}
				else
				{
					enemyHeroAvatars[index].showAs(heroInfo);
				}
				enemyHeroAvatars[index].setState(state);
			}
			else
			{
				enemyHeroAvatars[index].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Switches the avatar into damage mode and shows the absolute damage together with the ratio
	/// computed by initWithLog.
	/// </summary>
	public void showMyHeroDamage(uint index, HERO_BRIEF_INFO heroInfo, uint damage, float damageRatio)
	{
		if(index < (uint)myHeroAvatars.LongLength)
		{
			if(heroInfo.m_HeroID != 0)
			{
				myHeroAvatars[index].showAs(heroInfo);
				myHeroAvatars[index].asDamage();
				myHeroAvatars[index].setDamage(damage, damageRatio);
			}
			else
			{
				myHeroAvatars[index].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Uses the same type-dependent enemy look as setEnemyHero, then shows damage the same way as
	/// showMyHeroDamage.
	/// </summary>
	public void showEnemyHeroDamage(uint index, HERO_BRIEF_INFO heroInfo, uint damage, float damageRatio)
	{
		if(index < (uint)enemyHeroAvatars.LongLength)
		{
			if(heroInfo.m_HeroID != 0)
			{
				if(m_LogInfo.m_Type == (int)WORLD_BATTLE_TYPE.WORLD_BATTLE_MONSTER)
				{
					RESINFO.WorldMonsterData monsterData = ProfileHelper.Instance.GetWorldMonsterData(heroInfo.m_HeroID - 20);
					HERO_BRIEF_INFO monsterInfo = new HERO_BRIEF_INFO();
					monsterInfo.m_HeroID = (byte)monsterData.iModel;
					monsterInfo.m_Level = (byte)monsterData.iLevel;
					monsterInfo.m_Grade = (byte)1;
					monsterInfo.m_Star = (byte)1;
					enemyHeroAvatars[index].showAsMonster(monsterInfo);
				}
				else if (m_LogInfo.m_Type == (int)WORLD_BATTLE_TYPE.WORLD_BATTLE_GUILD_BOSS)
				{
					enemyHeroAvatars[index].showAsBoss(1);
				}
				else
				{
					enemyHeroAvatars[index].showAs(heroInfo);
				}
				enemyHeroAvatars[index].asDamage();
				enemyHeroAvatars[index].setDamage(damage, damageRatio);
			}
			else
			{
				enemyHeroAvatars[index].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Lays rewards out left to right, starting 10 units right of the title label. Each entry adds
	/// an icon or an equip item, then a number label. reward_x advances by each widget's width plus
	/// a gap: 3 after an icon, 5 after a label. Guild-boss logs hide the whole reward area and add
	/// nothing.
	/// </summary>
	public void refreshRewardItems()
	{
		bool getEquip = false;
		WORLD_BATTLE_TYPE type = (WORLD_BATTLE_TYPE)m_LogInfo.m_Type;
		ObjRewardBG.SetActive(type != WORLD_BATTLE_TYPE.WORLD_BATTLE_GUILD_BOSS);
		if(type == WORLD_BATTLE_TYPE.WORLD_BATTLE_GUILD_BOSS)
		{
			return;
		}

		int reward_x = 0;
		int reward_y = 0;

		Vector3 title_pos = labelRewardTitle.transform.localPosition;
		reward_x = (int)title_pos.x + labelRewardTitle.width + 10;

		for(int i = 0; i < m_LogInfo.m_Reward.Length; ++i)
		{
			REWARD_ITEM reward = m_LogInfo.m_Reward[i];
			// Entries missing an ID, type or count are skipped. Slot 0 is the exception: it is
			// kept when bag gold is positive, so that gold still gets a label.
			if((reward.m_RewardId == 0 || reward.m_RewardType == 0 || reward.m_RewardNum == 0)
			   && !(i==0&&m_LogInfo.m_RewardGold>0)) continue;

			string numberString = string.Empty;
			ENUM_REWARD_TYPE rewardType = (ENUM_REWARD_TYPE)reward.m_RewardType;

			switch(rewardType)
			{
				case ENUM_REWARD_TYPE.REWARD_TYPE_CURRENCY:
				{

					GameObject prefabSprite = NGUITools.AddChild(ObjRewardBG, spriteRewardPrefab.gameObject);
					UISprite spriteTem = prefabSprite.GetComponent<UISprite>();
					// Currency ID 1 gets the gold icon; any other currency ID gets the diamond
					// icon.
					spriteTem.spriteName = (reward.m_RewardId == 1) ? "new_icon_gold_small" : "new_icon_diamond_small";
					spriteTem.MakePixelPerfect();
					spriteTem.transform.localPosition = new Vector3(reward_x, reward_y - 3, 0);
					reward_x += spriteTem.width + 3;

					// For plunder battles, gold is shown as "count(tile)", plus "+gold(bag)" when
					// bag gold is nonzero. The break leaves the switch before the plain-number
					// line would overwrite this text. getEquip records that bag gold is already
					// shown, so the trailing block does not add it again.
					if(type == WORLD_BATTLE_TYPE.WORLD_BATTLE_PLUNDER || type == WORLD_BATTLE_TYPE.WORLD_BATTLE_BE_PLUNDER)
					{
						if(reward.m_RewardId == 1)
						{
							// The [rrggbb]...[-] tags color the text inside the label.
							numberString = "[493c2e]" + reward.m_RewardNum.ToString() + "[-]";
							numberString += "[027c0d](" + Localization.Get("UI_LOG_TILE") + ")[-]";
							if(m_LogInfo.m_RewardGold != 0)
							{
								numberString += "[493c2e]+" + m_LogInfo.m_RewardGold.ToString() + "[-]";
								numberString += "[027c0d](" + Localization.Get("UI_LOG_BAG") + ")[-]";
							}

							getEquip = true;
							break;
						}
					}

					numberString = "[493c2e]" + reward.m_RewardNum.ToString() + "[-]";
				}
				break;
				case ENUM_REWARD_TYPE.REWARD_TYPE_ITEM:
				{
					// Item IDs 2500 and 2598 get small icons. Any other ID becomes an equip item
					// at half scale, shifted 25 units before placing and 28 after.
					if(reward.m_RewardId == 2500u)
					{
						GameObject prefabSprite = NGUITools.AddChild(ObjRewardBG, spriteRewardPrefab.gameObject);
						UISprite spriteTem = prefabSprite.GetComponent<UISprite>();
						spriteTem.spriteName = "new_icon_exp_small";
						spriteTem.MakePixelPerfect();
						spriteTem.transform.localPosition = new Vector3(reward_x, reward_y - 3, 0);
						reward_x += spriteTem.width + 3;
					}
					else if(reward.m_RewardId == 2598u)
					{
						GameObject prefabSprite = NGUITools.AddChild(ObjRewardBG, spriteRewardPrefab.gameObject);
						UISprite spriteTem = prefabSprite.GetComponent<UISprite>();
						spriteTem.spriteName = "new_icon_diamondpiece_small";
						spriteTem.MakePixelPerfect();
						spriteTem.transform.localPosition = new Vector3(reward_x, reward_y - 3, 0);
						reward_x += spriteTem.width + 3;
					}
					else
					{
						GameObject prefabEquip = NGUITools.AddChild(ObjRewardBG, equipRewardPrefab.gameObject);
						EquipItem equipTem = prefabEquip.GetComponent<EquipItem>();
						equipTem.initWithItemData((int)reward.m_RewardId, 1);
						reward_x += 25;
						equipTem.transform.localPosition = new Vector3(reward_x, reward_y, 0);
						equipTem.transform.localScale = new Vector3(0.5f, 0.5f, 0f);
						reward_x += 28;
					}

					numberString = "[493c2e]" + reward.m_RewardNum.ToString() + "[-]";
				}
				break;
			}


			// A number label is added for every entry not skipped, after whichever icon or item
			// the switch placed.
			GameObject prefabNum = NGUITools.AddChild(ObjRewardBG, labelRewardPrefab.gameObject);
			UILabel labelNum = prefabNum.GetComponent<UILabel>();
			labelNum.text = numberString;
			labelNum.transform.localPosition = new Vector3(reward_x, reward_y, 0);
			reward_x += labelNum.width + 5;
		}

		// Plunder logs whose bag gold was not merged into a gold currency entry get their own gold
		// icon and a "(bag)" label at the end of the row.
		if(type == WORLD_BATTLE_TYPE.WORLD_BATTLE_PLUNDER || type == WORLD_BATTLE_TYPE.WORLD_BATTLE_BE_PLUNDER)
		{
			if(!getEquip && m_LogInfo.m_RewardGold>0)
			{
				GameObject prefabSprite = NGUITools.AddChild(ObjRewardBG, spriteRewardPrefab.gameObject);
				UISprite spriteTem = prefabSprite.GetComponent<UISprite>();
				spriteTem.spriteName = "new_icon_gold_small";
				spriteTem.MakePixelPerfect();
				spriteTem.transform.localPosition = new Vector3(reward_x, -3, 0);
				reward_x += spriteTem.width + 3;

				string numberString = "[493c2e]" + m_LogInfo.m_RewardGold.ToString() + "[-]";
				numberString += "[027c0d](" + Localization.Get("UI_LOG_BAG") + ")[-]";

				GameObject prefabNum = NGUITools.AddChild(ObjRewardBG, labelRewardPrefab.gameObject);
				UILabel labelNum = prefabNum.GetComponent<UILabel>();
				labelNum.text = numberString;
				labelNum.transform.localPosition = new Vector3(reward_x, reward_y, 0);
				reward_x += labelNum.width + 5;
			}
		}
	}

	public void refreshLockState()
	{
		// A locked flag of 1 shows button_59; any other value shows button_58.
		btnLock.normalSprite = (m_LogInfo.m_bLocked == 1) ? "button_59" : "button_58";
	}

	public void onMyTileClick()
	{
		clickTile(m_LogInfo.m_MyTeam.m_CastleTile);
	}

	public void onTileCilck()
	{
		clickTile(m_LogInfo.m_TileIndex);
	}

	public void onEnemyTileClick()
	{
		clickTile(m_LogInfo.m_OpTeam.m_CastleTile);
	}

	void clickTile(uint tileIndex)
	{
		// Unpacks the tile index with the same 420-column layout used for the labels.
		int x = (int)tileIndex % 420;
		int z = (int)tileIndex / 420;
		OpenURLOnClick.JumpToWorldCoodinate(x, z);
	}

	public void onLock()
	{
		// The main log type comes from the open battle-logs popup when there is one; otherwise the
		// battle type is used. Flag 6 requests a lock toggle, and the loading overlay stays up
		// until lockCallback releases it.
		WORLD_LOG_MAIN_TYPE logMainType = WORLD_LOG_MAIN_TYPE.WL_MT_BATTLE;
		PopupBase popup = PopupManager.Instance.getPopupWithType (PopupTypes.ePT_WorldBattleLogs);
		WorldBattleLogPopup popup2 = popup as WorldBattleLogPopup;
		if(popup2!=null)
		{
			logMainType = popup2.LogMainType;
		}

		CGWorldlogOperate csOpe = new CGWorldlogOperate();
		csOpe.SetFlag(6);
		csOpe.SetMainType((byte)logMainType);
		csOpe.AddPoolIndex(m_LogInfo.m_nPoolIndex);
		NetManager.GetMe().SendCSPacket(csOpe, new CSMsgDelegate(lockCallback));
		MenuLoading.Create("", LoadingType.LoadingType_Network, false);
	}

	public void lockCallback(CSMsgResult result, Packet msg)
	{
		// The loading overlay is released before the result is checked, so it closes on a network
		// failure too.
		MenuLoading.ReleaseObject();
		if(result == CSMsgResult.Success)
		{
			GCRetWorldlogOperate retPacket = msg as GCRetWorldlogOperate;
			if(retPacket != null)
			{
				PMRRETURN ret = (PMRRETURN)retPacket.GetReturn();
				switch(ret)
				{
				case PMRRETURN.PMR_SUCCESS:
				{
					// The flag is toggled locally rather than read back from the reply. The list
					// item is then told to refresh its own lock display.
					m_LogInfo.m_bLocked = (m_LogInfo.m_bLocked == 1) ? (byte)0 : (byte)1;
					refreshLockState();
					
					if(m_LogItem != null)
					{
						m_LogItem.setLockState();
					}
					break;
				}
				// Other return codes are ignored with no message.
				case PMRRETURN.PMR_NOT_FOUND_MAIL:
					PromptManager.Instance.showPrompt(Localization.Get("UI_TEXT_WORLD_BATTLE_LOG_NOT_FOUND"));
					break;
				}
			}
		}
	}

	public void onDetail()
	{
		// Hands the whole log record to the detail popup.
		WorldBattleDetailParam param = new WorldBattleDetailParam(m_LogInfo);
		Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_WorldBattleDetail, param, false);
	}

	public void onShare()
	{
		string guildName = string.Empty;
		// A guild name is attached only when my team's Guid is nonzero and the decoded guild bytes
		// are not empty, wrapped as "(guild)".
		if(m_LogInfo.m_MyTeam.m_Guid != 0)
		{
			string myGuild = StringUtility.UTF8BytesToString(ref m_LogInfo.m_GuildName);
			if(!string.IsNullOrEmpty(myGuild))
			{
				guildName = "(" + myGuild + ")";
			}
		}
		// Log types 1 and 2 are shared as PVE reports.
		bool isPVE = (m_LogInfo.m_Type == 1
		              || m_LogInfo.m_Type == 2);
		ChatManager.Instance.ShareBattleReport (isPVE, StringUtility.UTF8BytesToString (ref m_LogInfo.m_OpptName) ,(WORLD_BATTLE_TYPE)m_LogInfo.m_Type, guildName, (uint)m_LogInfo.m_nPoolIndex);
		// The share button is disabled after one share, so the same report cannot be shared twice
		// while the popup is open.
		btnShare.SetEnable(false);
	}

	public void onDelete()
	{
		bool hasReward = false;
		// If rewards are unclaimed (m_bPickup 0) and any reward count or the bag gold is positive,
		// the player is asked to confirm, with onForceDelete as the OK action. Otherwise the
		// delete happens at once.
		if (m_LogInfo.m_bPickup == (byte)0)
		{
			foreach (REWARD_ITEM i in m_LogInfo.m_Reward)
			{
				if (i.m_RewardNum > 0)
				{
					hasReward = true;
					break;
				}
			}
			if (m_LogInfo.m_RewardGold > 0)
			{
				hasReward = true;
			}
			if (hasReward)
			{
				MenuPopUp.Create(MenuPopUp.eStyle.YesNo, new MenuPopUp.DelegateOKCancelCallBack(onForceDelete), null, Localization.Get("UI_TEXT_WORLD_BATTLE_FORCE_DELETE"));
				return;
			}
		}
		onForceDelete();
	}

	void onForceDelete()
	{
		WORLD_LOG_MAIN_TYPE logMainType = WORLD_LOG_MAIN_TYPE.WL_MT_BATTLE;
		PopupBase popup = PopupManager.Instance.getPopupWithType (PopupTypes.ePT_WorldBattleLogs);
		WorldBattleLogPopup popup2 = popup as WorldBattleLogPopup;
		if(popup2!=null)
		{
			logMainType = popup2.LogMainType;
		}
		
		CGWorldlogOperate csOpe = new CGWorldlogOperate();
		// Flag 3 requests deletion. The main type is chosen the same way as in onLock.
		csOpe.SetFlag(3);
		csOpe.SetMainType((byte)logMainType);
		csOpe.AddPoolIndex(m_LogInfo.m_nPoolIndex);
		NetManager.GetMe().SendCSPacket(csOpe, new CSMsgDelegate(deleteCallback));
		MenuLoading.Create("", LoadingType.LoadingType_Network, false);
	}

	public void deleteCallback(CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject();
		if(result == CSMsgResult.Success)
		{
			GCRetWorldlogOperate retPacket = msg as GCRetWorldlogOperate;
			if(retPacket != null)
			{
				PMRRETURN ret = (PMRRETURN)retPacket.GetReturn();
				switch(ret)
				{
				case PMRRETURN.PMR_SUCCESS:
				{
					// On success the list entry is removed before this popup closes.
					if(m_LogItem != null)
					{
						m_LogItem.remove();
					}
					PopupManager.Instance.CloseCurrentPopup();
					break;
				}
				case PMRRETURN.PMR_NOT_FOUND_MAIL:
					PromptManager.Instance.showPrompt(Localization.Get("UI_TEXT_WORLD_BATTLE_LOG_NOT_FOUND"));
					break;
				}
			}
		}
	}


	//private func
	void adjustButtonsPosition()
	{
		// When share is hidden, the three remaining buttons are respaced at fixed positions along
		// y = -245; otherwise their prefab positions stay as they are.
		if(btnShare.gameObject.activeSelf == false)
		{
			btnLock.transform.localPosition = new Vector3(-184, -245, 0);
			btnDetail.transform.localPosition = new Vector3(-43, -245, 0);
			btnDelete.transform.localPosition = new Vector3(141, -245, 0);
		}
	}
}
