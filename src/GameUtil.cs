/*
 * Shared static helpers for gameplay and UI. A seeded linear congruential generator in the static
 * SyncRandSeed feeds SyncRand, SyncRandomRange, insideUnitCycle and SyncShuffleList, so callers
 * that reset it with InitSyncRand and draw in the same order get the same values. Currency helpers
 * read balances from the PlayerProfile singleton and look up localized names. Arena helpers turn a
 * group plus a rank within it into one overall rank level and back, using the level constants as
 * group boundaries. The rest covers bag-capacity checks, expedition reminders, hero portrait UVs,
 * screen-ratio camera factors, platform flags and MD5 hex strings.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

public static class GameUtil
{
	/// <summary>
	/// First overall rank level of each arena group; each group runs up to one below the next
	/// constant. Diamond covers 1-20, platinum 21-120, golden 121-420, silver 421-920, cuprum
	/// 921-1920, and newer covers 1921 and up.
	/// </summary>
	public const int	DIAMOND_RANK_LEVEL		= 1;
	public const int	PLATINUM_RANK_LEVEL		= 21;
	public const int	GOLDEN_RANK_LEVEL		= 121;
	public const int	SILVER_RANK_LEVEL		= 421;
	public const int	CUPRUM_RANK_LEVEL		= 921;
	public const int	NEWER_RANK_LEVEL		= 1921;

	//随机数种子
	public static uint SyncRandSeed;

	public static void InitSyncRand()
	{
		// Every later SyncRand value depends on this fixed start and on how many draws came before
		// it.
		SyncRandSeed = 0x87654321;
	}

	public static int SyncRand()
	{
		// Returns the top 16 bits of the current seed, 0..65535, before stepping it; right after
		// init the first result is 0x8765.
		int ret = (int)(SyncRandSeed >> 16);
		// Steps the generator as seed * 1221679585 + 1; uint arithmetic wraps modulo 2^32.
		SyncRandSeed = SyncRandSeed * 1221679585U + 1U;
		return ret;
	}

	/// <summary>
	/// 0 ~ max-1
	/// </summary>
	public static int SyncRand(int max)
	{
		// Modulo of the 0..65535 value, so for a positive max the result is 0..max-1; for example
		// SyncRand(2) gives 0 or 1.
		int ret = SyncRand() % max;
		return ret;
	}

	public static int SyncRandomRange(int min, int max)
	{
		// Min is inclusive and max exclusive: (-100, 100) draws SyncRand(200), giving 0..199, then
		// shifts it to -100..99.
		int ret = SyncRand(max - min);
		return min + ret;
	}

	public static Vector2 insideUnitCycle()
	{
		int min = -100;
		int max = 100;
		// x runs from -1.00 to 0.99 in steps of 0.01.
		float x = ((float)SyncRandomRange(min, max)) / max;
		// y is chosen so that x*x + y*y = 1, which puts the point on the circle of radius 1; a
		// second draw picks the sign of y, so each call uses two values.
		float y = Mathf.Sqrt(1 - x * x);
		int sign = SyncRand(2);
		if (sign == 1)
		{
			y = -y;
		}
		Vector2 pos = new Vector2(x, y);
		return pos;
	}

	public static Vector2 GetFollowBestPosition()
	{
		return new Vector2(0, 0);
	}

	public static void BeginProfilerSample(string text)
	{

	}

	public static void EndProfilerSample()
	{

	}

	public static float getDeltaTime()
	{
		float delta = Time.deltaTime;

		// A long frame is reported as at most 0.07 s; a 0.1 s frame returns 0.07.
		if (delta > 0.07f)//如果一帧大于0.07，同步操作
		{
			delta = 0.07f;
		}

		return delta;
	}

	/// <summary>
	/// Fisher-Yates shuffle: each index i swaps with an index drawn from [i, count), using count
	/// values from the synced generator in order.
	/// </summary>
	public static void SyncShuffleList<T>(ref List<T> array)
	{
		int count = array.Count;
		for (int i = 0; i < count; ++i)
		{
			int sel = SyncRandomRange(i, count);
			T temp = array[i];
			array[i] = array[sel];
			array[sel] = temp;
		}
	}

	public static void ShuffleList<T>(ref List<T> array)
	{
		int count = array.Count;
		for (int i = 0; i < count; ++i)
		{
			// Same shuffle using Unity's int Random.Range, whose max is exclusive; it does not
			// touch SyncRandSeed.
			int sel = UnityEngine.Random.Range(i, count);
			T temp = array[i];
			array[i] = array[sel];
			array[sel] = temp;
		}
	}

	public static void CopyList<T>(List<T> l, List<T> r)
	{
		// r is emptied first, so afterwards it holds exactly l's elements in l's order.
		r.Clear();
		for (int i = 0; i < l.Count; ++i)
		{
			r.Add(l[i]);
		}
	}

	/// <summary>
	/// Compares needCount with the matching balance widened to long; currency types other than the
	/// seven tested here give false.
	/// </summary>
	public static bool IsCurrencyEnough(CURRENCY_TYPE currency, int needCount)
	{
		bool ret = false;

		if (currency == CURRENCY_TYPE.TYPE_CURRENCY_MONEY)//金钱
		{
			ret = needCount <= (long)Singleton<PlayerProfile>.Instance.getGold();
		}
		else if (currency == CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND)//钻石
		{
			ret = needCount <= (long)Singleton<PlayerProfile>.Instance.getDiamond();
		}
		else if (currency == CURRENCY_TYPE.TYPE_CURRENCY_ARENA)
		{
			ret = needCount <= (long)Singleton<PlayerProfile>.Instance.getArenaCoin();
		}
		else if (currency == CURRENCY_TYPE.TYPE_CURRENCY_MOBA)
		{
			ret = needCount <= (long)Singleton<PlayerProfile>.Instance.getMobaCoin();
		}
		else if (currency == CURRENCY_TYPE.TYPE_CURRENCY_BLOOD)
		{
			ret = needCount <= (long)Singleton<PlayerProfile>.Instance.getBloodCoin();
		}
		else if (currency == CURRENCY_TYPE.TYPE_CURRENCY_TEAM)
		{
			ret = needCount <= (long)Singleton<PlayerProfile>.Instance.getTeamCoin();
		}
		else if (currency == CURRENCY_TYPE.TYPE_CURRENCY_WORLDBOSS)
		{
			ret = needCount <= (long)Singleton<PlayerProfile>.Instance.getWorldbossCoin();
		}

		return ret;
	}

	/// <summary>
	/// Returns the balance for the type, or 0 for any type not tested below.
	/// </summary>
	public static uint GetCurrency(CURRENCY_TYPE type)
	{
		if (type == CURRENCY_TYPE.TYPE_CURRENCY_MONEY)//金钱
		{
			return Singleton<PlayerProfile>.Instance.getGold();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND)
		{
			return Singleton<PlayerProfile>.Instance.getDiamond();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_ARENA)
		{
			return Singleton<PlayerProfile>.Instance.getArenaCoin();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_MOBA)
		{
			return Singleton<PlayerProfile>.Instance.getMobaCoin();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_BLOOD)
		{
			return Singleton<PlayerProfile>.Instance.getBloodCoin();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_TEAM)
		{
			return Singleton<PlayerProfile>.Instance.getTeamCoin();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_WORLDBOSS)
		{
			return Singleton<PlayerProfile>.Instance.getWorldbossCoin();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_GUILD)
		{
			return Singleton<PlayerProfile>.Instance.getTeamCoin();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_VVALUE)
		{
			return Singleton<PlayerProfile>.Instance.getVValue();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_CLAN)
		{
			return Singleton<PlayerProfile>.Instance.getClanCoin();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_TOPARENA)
		{
			return Singleton<PlayerProfile>.Instance.getTopArenaCoin();
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_CONTEST)
		{
			return Singleton<PlayerProfile>.Instance.getContestCoin();
		}

		return 0;
	}

	//得到货币图片名 战场名称 判断是否足够的补充字符串
	public static string GetCurrencyNameByType(CURRENCY_TYPE type)
	{
		string currencyName = string.Empty;

		if (type == CURRENCY_TYPE.TYPE_CURRENCY_MONEY)
		{
			currencyName = Localization.Get("Currency_1_1");
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_DIAMOND)
		{
			currencyName = Localization.Get("Currency_1_2");
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_ARENA)
		{
			currencyName = Localization.Get("Currency_1_3");
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_MOBA)
		{
			currencyName = Localization.Get("Currency_1_4");
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_BLOOD)
		{
			currencyName = Localization.Get("Currency_1_5");
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_TEAM)
		{
			currencyName = Localization.Get("Currency_1_6");
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_WORLDBOSS)
		{
			currencyName = "World Boss Coin";
		}
		else if (type == CURRENCY_TYPE.TYPE_CURRENCY_CLAN)
		{
			currencyName = Localization.Get("Currency_1_10");
		}
		else
		{
			// Any type without its own branch builds the key from the enum's integer value; a
			// value of 12 would look up Currency_1_12.
			string strIndex = "Currency_1_" + ((int)type);
			currencyName = Localization.Get(strIndex);
		}
		return currencyName;
	}

	public static void ShowCurrencyNotEnough(CURRENCY_TYPE type)
	{
		string text = GetCurrencyNameByType(type);
		// The message is the localized currency name followed directly by the not-enough text,
		// shown in a Done-style popup.
		text += Localization.Get("UI_TEXT_NOT_ENOUGH");
		MenuPopUp.Create(MenuPopUp.eStyle.Done, null, null, null, text, new object[0]);
	}

	//检测玩家是否出于升级
	public static bool CheckTeamUpgrade(ref uint preLevel, ref uint newLevel)
	{
		bool ret = false;
		// Both ref values are always written; the result is true only when the current level is
		// above the cached level.
		preLevel = Singleton<PlayerProfile>.Instance.getCacheLevel();
		newLevel = Singleton<PlayerProfile>.Instance.getLevel();
		if (newLevel > preLevel)
		{
			//有升级
			ret = true;
		}
		return ret;
	}

	//更新游戏币
	public static void updateGoldNum(UISprite sprFrame, UILabel lblGold, BattleType battleType)
	{
		// Battle types other than moba, blood and arena show 0.
		uint coins = 0;
		if (battleType == BattleType.BATTLE_MOBA)
		{
			coins = Singleton<PlayerProfile>.Instance.getMobaCoin();
		}
		else if (battleType == BattleType.BATTLE_BLOOD)
		{
			coins = Singleton<PlayerProfile>.Instance.getBloodCoin();
		}
		else if (battleType == BattleType.BATTLE_ARENA)
		{
			coins = Singleton<PlayerProfile>.Instance.getArenaCoin();
		}

		// N0 adds group separators and no decimals, so 12345 shows as 12,345 under a culture that
		// uses commas.
		lblGold.text = string.Format("{0:N0}", coins);

		int totalWidth = 0;

		// The frame width is the sum of the widths of its direct children that carry a UIWidget,
		// plus 30 of padding.
		for (int i = 0; i < sprFrame.transform.childCount; ++i)
		{
			Transform trans = sprFrame.transform.GetChild(i);
			UIWidget item = trans.GetComponent<UIWidget>();
			if (item != null)
			{
				totalWidth += item.width;
			}
		}

		totalWidth += 30;

		sprFrame.width = totalWidth;
		sprFrame.MakePixelPerfect();
	}

	public static string GetGroupNameByGroupType(ARENA_GROUP_TYPE groupType)
	{
		//{Arena_Group_01, 钻石战区}
		//{Arena_Group_02, 铂金战区}
		//{Arena_Group_03, 黄金战区}
		//{Arena_Group_04, 白银战区}
		//{Arena_Group_05, 黄铜战区}
		//{Arena_Group_06, 新手场}
		string groupName = string.Empty;
		// Types other than these six return an empty string.
		if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_NEWER)
		{
			groupName = Localization.Get("Arena_Group_06");
		}
		else if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_CUPRUM)
		{
			groupName = Localization.Get("Arena_Group_05");
		}
		else if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_SILVER)
		{
			groupName = Localization.Get("Arena_Group_04");
		}
		else if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_GOLDEN)
		{
			groupName = Localization.Get("Arena_Group_03");
		}
		else if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_PLATINUM)
		{
			groupName = Localization.Get("Arena_Group_02");
		}
		else if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_DIAMOND)
		{
			groupName = Localization.Get("Arena_Group_01");
		}

		return groupName;
	}

	/// <summary>
	/// Adds the rank within the group to the group's first level: silver rank 5 gives 421 + 4 =
	/// 425. A group not listed starts at 1, the same as diamond.
	/// </summary>
	public static int GetSumRankByGroupAndRank(ARENA_GROUP_TYPE groupType, int rank)
	{
		int sum = 1;

		if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_NEWER)
		{
			sum = GameUtil.NEWER_RANK_LEVEL;
		}
		else if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_CUPRUM)
		{
			sum = GameUtil.CUPRUM_RANK_LEVEL;
		}
		else if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_SILVER)
		{
			sum = GameUtil.SILVER_RANK_LEVEL;
		}
		else if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_GOLDEN)
		{
			sum = GameUtil.GOLDEN_RANK_LEVEL;
		}
		else if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_PLATINUM)
		{
			sum = GameUtil.PLATINUM_RANK_LEVEL;
		}
		else if (groupType == ARENA_GROUP_TYPE.ARENA_GROUP_DIAMOND)
		{
			sum = GameUtil.DIAMOND_RANK_LEVEL;
		}

		return sum + (rank - 1);
	}
	
	/// <summary>
	/// Reverse of GetSumRankByGroupAndRank: tests the thresholds in rising order and writes the
	/// group's first level into nLevelBegin. For 425 the first true test is &lt; 921, giving silver
	/// with begin 421, so the rank within the group is 425 - 421 + 1 = 5; level 0 falls in diamond.
	/// </summary>
	public static ARENA_GROUP_TYPE GetArenaGroup(uint nRankLevel, ref uint nLevelBegin)
	{
		if (nRankLevel < GameUtil.PLATINUM_RANK_LEVEL)
		{
			nLevelBegin = GameUtil.DIAMOND_RANK_LEVEL;
			return ARENA_GROUP_TYPE.ARENA_GROUP_DIAMOND;
		}
		else if (nRankLevel < GameUtil.GOLDEN_RANK_LEVEL)
		{
			nLevelBegin = GameUtil.PLATINUM_RANK_LEVEL;
			return ARENA_GROUP_TYPE.ARENA_GROUP_PLATINUM;
		}
		else if (nRankLevel < GameUtil.SILVER_RANK_LEVEL)
		{
			nLevelBegin = GameUtil.GOLDEN_RANK_LEVEL;
			return ARENA_GROUP_TYPE.ARENA_GROUP_GOLDEN;
		}
		else if (nRankLevel < GameUtil.CUPRUM_RANK_LEVEL)
		{
			nLevelBegin = GameUtil.SILVER_RANK_LEVEL;
			return ARENA_GROUP_TYPE.ARENA_GROUP_SILVER;
		}
		else if (nRankLevel < GameUtil.NEWER_RANK_LEVEL)
		{
			nLevelBegin = GameUtil.CUPRUM_RANK_LEVEL;
			return ARENA_GROUP_TYPE.ARENA_GROUP_CUPRUM;
		}
		else
		{
			nLevelBegin = GameUtil.NEWER_RANK_LEVEL;
			return ARENA_GROUP_TYPE.ARENA_GROUP_NEWER;
		}
	}

	//检测背包是否已达上限
	public static void CheckRewardBagFull(List<REWARD_ITEM> items, MenuPopUp.DelegateOKCancelCallBack callback)
	{
		// fullLst only tells whether any item overflows; item_base holds the entries passed to the
		// popup.
		List<RESINFO.ItemData> fullLst = new List<RESINFO.ItemData>();
		List<REWARD_ITEM> item_base = new List<REWARD_ITEM>();

		foreach (var _child in items)
		{
			if (_child.m_RewardType == (uint)eRewardTypes.eRT_Item)
			{
				// Only item rewards already in the bag are checked; items the bag lacks are never
				// counted as overflowing.
				ITEM_INFO itemInfo = CDataPool.GetMe().UserBag_GetItemByID((int)_child.m_RewardId);

				if (itemInfo != null)
				{
					RESINFO.ItemData itemData = Singleton<ProfileHelper>.Instance.getItemData((int)_child.m_RewardId);

					if (itemInfo.m_Count + _child.m_RewardNum > itemData.iPileNumber)//超过道具叠加数
					{
						fullLst.Add(itemData);
						// The entry carries the count already in the bag, not the reward amount.
						REWARD_ITEM rewardItem = new REWARD_ITEM((int)_child.m_RewardType, (int)_child.m_RewardId, itemInfo.m_Count);
						item_base.Add(rewardItem);
					}
				}
			}
		}

		//判断是否要提示物品背包已满
		if (fullLst.Count > 0)
		{
			UICheckBagFullParam param = new UICheckBagFullParam(item_base, callback);
			Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_CheckBagFull, param, false);
		}
		else
		{
			// With nothing overflowing, the callback runs at once when it is set; otherwise it
			// goes to the bag-full popup instead.
			if (callback != null)
			{
				callback();
			}
		}
	}

	public static void SetWorldExpedReminder(WORLD_EXPEDITION_SC expeditionInfo)
	{
		WORLD_EXPEDITION_TYPE type = (WORLD_EXPEDITION_TYPE)expeditionInfo.m_Type;

		// Collecting and guild-mine expeditions set no reminder.
		if (type == WORLD_EXPEDITION_TYPE.EXPEDITOIN_COLLECTTING ||
		    type == WORLD_EXPEDITION_TYPE.EXPEDITION_GUILDMINE)
		{
			return;
		}
		else if (type == WORLD_EXPEDITION_TYPE.EXPEDITION_START)
		{
			int targetIndex = expeditionInfo.m_TargetTileIndex;
			WorldTileHex tileInfo = WorldMapHex.Instance.getTile(targetIndex);

			// A start expedition is skipped when its target tile is missing or its mission id is
			// 101..199.
			if (tileInfo == null ||
			    (tileInfo.missionID > 100 && tileInfo.missionID < 200))
			{
				return;
			}
		}

		int sourceIndex = expeditionInfo.m_SourceTileIndex;
		int targetIndex1 = expeditionInfo.m_TargetTileIndex;
		int startTime = (int)expeditionInfo.m_StartTime;

		//去除旧的
		int reminderType = (int)ReminderUtil.eReminderType.REMINDER_WORLDMOVE;
		ReminderUtil ins = ReminderUtil.Instance;
		// The old world-move reminder is removed before the new one is cached, so there is at most
		// one from this method.
		ins.RemoveReminder(reminderType);

		//获得文字
		int showMsgNum = (int)ReminderUtil.eNotifyNum.WORLD_EXPEDITION;

		string msgIndex = "NotificationContent_msg_" + showMsgNum;
		string msg = Localization.Get(msgIndex);

		string titleIndex = "NotificationContent_title_" + showMsgNum;
		string title = Localization.Get(titleIndex);

		// Start uses total time plus end time, back uses end time alone, and any other type uses
		// 0; 2 is added to the delay in every case.
		int diffTime = 0;
		if (type == WORLD_EXPEDITION_TYPE.EXPEDITION_START)
		{
			diffTime = (int)(expeditionInfo.m_TotalTime + expeditionInfo.m_EndTime);
		}
		else if (type == WORLD_EXPEDITION_TYPE.EXPEDITION_BACK)
		{
			diffTime = (int)(expeditionInfo.m_EndTime);
		}

		ins.CacheWorldReminder(diffTime + 2, msg, title);
	}

	public static void SetHeroTex(UITexture uiTex, int heroId)
	{
		//构造纹理名
		int texId = (heroId + 1) / 2;
		string strTextureName = string.Format("Textures/Heros/Photo_Hero_{0:D2}", texId);

		Texture texure = TextureGenerator.GetTexture(strTextureName);

		if (uiTex != null)
		{
			uiTex.mainTexture = texure;
			Rect rectUV;
			// Odd ids show the upper half (v 0.5 to 1) and even ids the lower half, as Unity UVs
			// start at the bottom left.
			if (heroId % 2 == 1)
			{
				rectUV = new Rect(0f, 0.5f, 1f, 0.5f);
			}
			else
			{
				rectUV = new Rect(0f, 0f, 1f, 0.5f);
			}
			uiTex.uvRect = rectUV;
		}
	}

	static public bool AdjustCameraForScreenResolution
	{
		get
		{
			var width = Screen.width;
			var height = Screen.height;
			float ratio = (float)width / height;
			// True for aspect ratios up to 1.55: 1024x768 (1.33) gives true, 1920x1080 (1.78)
			// gives false.
			return (ratio <= 1.55f) ? true : false;
		}
	}

	static public float CameraAdjustRatio
	{
		get
		{
			var width = Screen.width;
			var height = Screen.height;
			float ratio = (float)width / height;
			//缩放比例为 4:3/屏幕的比例  在4:3下ratio=1.33333 缩放系数为1
			float adjustRatio = 1.3333f / ratio;
			return adjustRatio;
		}
	}

	/// <summary>
	/// Maps the SDK id string to a platform flag; an id with no match stays unknown. The first SDK
	/// flag in GameDefine takes precedence over GuildSDK.
	/// </summary>
	static public ENUM_PLATFORM_FLAG GetPlatformID()
	{
		ENUM_PLATFORM_FLAG id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_UNKNOWN;

		id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_UNKNOWN;
		string sdkid = string.Empty;

		if (GameDefine.A8SDK)
		{
			sdkid = A8SDK.Instance.Data.SdkSdkId;

			if (sdkid == "android_360")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_360_ANDROID;
			}
			else if (sdkid == "android_huawei")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_HUAWEI_ANDROID;
			}
			else if (sdkid == "android_jsy")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_JSY_ANDROID;
			}
			else if (sdkid == "android_mi")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_MI_ANDROID;
			}
			else if (sdkid == "android_oppo")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_OPPO_ANDROID;
			}
			else if (sdkid == "android_uc2")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_UC_ANDROID;
			}
			else if (sdkid == "android_vivo")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_VIVO_ANDROID;
			}
			else if (sdkid == "android_zyfc")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_A8_ANDROID;
			}
			else if (sdkid == "android_flyme")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_MEIZU_ANDROID;
			}
			else if (sdkid == "android_qq")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_QQ_ANDROID;
			}
			else if (sdkid == "android_baidu")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_BAIDU;
			}
			else if (sdkid == "android_lenovo")
			{
				id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_LENOVO;
			}
		}
		else if (GameDefine.GuildSDK)
		{
			sdkid = "android_guild";
			id = ENUM_PLATFORM_FLAG.PLATFORM_FLAG_GUILD;
		}

		return id;
	}

	public static string CreateMD5(string input)
	{
		MD5 md5 = new MD5CryptoServiceProvider();
		// ASCII encoding turns each non-ASCII character into '?' before hashing.
		byte[] data = Encoding.ASCII.GetBytes(input);
		byte[] targetData = md5.ComputeHash(data);
		StringBuilder temp = new StringBuilder();
		for (int i = 0; i < targetData.Length; i++)
		{	
			// Each of the 16 hash bytes becomes two lowercase hex digits, giving a 32-character
			// string.
			temp.Append(targetData[i].ToString("x2"));
		}
		return temp.ToString();
	}

	static public int GetGameVersion()
	{
		int version = 0;
		// Reads the stored Version preference, or 0 if none was saved.
		version = PlayerPrefs.GetInt("Version", 0);

		return version;
	}
}
