/*
 * Tracks energy regeneration countdowns for heroes, which rest rooms are open at the player's
 * level, and a plan for health items, and it sends rest and recovery requests to the server.
 * UpdateHeroEnergy starts or clears one hero's countdown. Update subtracts Time.deltaTime from
 * every countdown, grants one energy point when a countdown runs out, and then restarts it.
 * CalcAllHeroInRoomNeedItems reads the bag once through GetAllHealthItems and passes the same item
 * counts to GetNeedItemsFromLeftItems for each hero in turn, so items given to one hero are gone
 * for the next. heroIdsInRestRoom changes on the server's push/pop reply, not when the request is
 * sent.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnergyManager : Singleton<EnergyManager>
{
    /// <summary>
    /// GetDiamondBuyEnergy uses this item's diamond price and its heal amount per item to set the
    /// price of each energy point.
    /// </summary>
    private const int HIGH_ITEM_ID = 2535;            //高级生命晶矿
    /// <summary>
    /// Holds hero keys, each the GUID low section cast to int, the same key that IsHeroInRestRoom
    /// and UpdateHeroEnergy use. GetValidRoomCount subtracts its count from the number of unlocked
    /// rooms.
    /// </summary>
    public List<int> heroIdsInRestRoom = new List<int>();
    private List<int> lockCond = new List<int>();     //每个房间解锁条件（玩家等级）

    private int roomMaxCount = 6;                     //休整室最多6个房间

    //使用该数据的场景：休整室，各个回血界面
    private Dictionary<int, float> heroEnergyTicks = new Dictionary<int, float>();
    public EnergyManager()
    {
        // The list index is the room index. Rooms 0–2 need level 0, so they are open from the
        // start, and rooms 3, 4 and 5 need levels 30, 40 and 50. The six entries match
        // roomMaxCount.
        lockCond.Add(0);
        lockCond.Add(0);
        lockCond.Add(0);
        lockCond.Add(30);
        lockCond.Add(40);
        lockCond.Add(50);
    }

    /// <summary>
    /// New values go into a fresh dictionary, which replaces heroEnergyTicks at the end. This keeps
    /// heroEnergyTicks unchanged while the foreach below enumerates it.
    /// </summary>
    public void Update()
    {
        // With no countdowns, the method returns before the two singleton lookups.
        if (heroEnergyTicks.Count == 0)
            return;

        Dictionary<int, float> heroEnergyTicks2 = new Dictionary<int,float>();
        // The SVIP value is a percentage and is scaled to a fraction. The guild tech value is
        // subtracted as it is, already treated as a fraction.
        float energyRecoverSpeedUpPercent = Singleton<ProfileHelper>.Instance.GetSVIPValueByType(SVIP_RIHT_TYPE.HERO_ENERGY_RECOVERSPEED) / 100f;
        float guildSpeedUpPercent = Singleton<GuildManager>.Instance.GetGuildTechDataFloat(GUILD_TECH_TYPE.GUILD_TECH_VP_RECOVER);

        // fSpeed scales the restart interval. For example, SVIP 20 and guild 0.1 give 1 - 0.2 -
        // 0.1 = 0.7, so a hero with energyRecoverSpeed 100 restarts at 100 * 0.7 + 1 = 71 seconds.
        float fSpeed = 1 - energyRecoverSpeedUpPercent - guildSpeedUpPercent;
        foreach (KeyValuePair<int, float> heroEnergyTick in heroEnergyTicks)
        {
            int heroID = heroEnergyTick.Key;
            float restTime = heroEnergyTick.Value - Time.deltaTime;
            // A hero gains at most one point per call. If the countdown is still at or below zero
            // after the restart, the next call grants another point.
            if (restTime <= 0)
            {
                // If the profile cannot be found, restTime stays at or below zero and the hero is
                // checked again on the next call.
                HeroProfile heroProfile = Singleton<PlayerProfile>.Instance.getHeroProfile(heroID);
                if (heroProfile != null)
                {
                    heroProfile.energy += 1;
                    // The point is capped at GetHeroEneryMax, but the countdown entry stays in
                    // place. Only UpdateHeroEnergy removes entries.
                    heroProfile.energy = System.Math.Min(GetHeroEneryMax(heroProfile), heroProfile.energy);
                    // The interval is added to the overshoot, which is zero or negative here, so
                    // time lost to frame length is carried into the next countdown instead of
                    // dropped.
                    restTime += heroProfile.energyRecoverSpeed * fSpeed + 1;
                }
            }

            heroEnergyTicks2[heroEnergyTick.Key] = restTime;
        }

        heroEnergyTicks = heroEnergyTicks2;
    }

    /// <summary>
    /// There is no countdown when energyRecoverSpeed is 0 or when energy has already reached
    /// GetHeroEneryMax. Otherwise the first interval is energyTime when it is non-zero, and
    /// energyRecoverSpeed when it is not.
    /// </summary>
    public void UpdateHeroEnergy(HeroProfile heroProfile)
    {
        int heroID = (int)heroProfile.m_GUID.GetLowSection();
        bool valid = true;
        if (heroProfile.energyRecoverSpeed == 0)
            valid = false;
        if (heroProfile.energy >= GetHeroEneryMax(heroProfile))
            valid = false;

        if (valid)
        {
            int interval = heroProfile.energyTime == 0 ? heroProfile.energyRecoverSpeed : heroProfile.energyTime;
            float energyRecoverSpeedUpPercent = Singleton<ProfileHelper>.Instance.GetSVIPValueByType(SVIP_RIHT_TYPE.HERO_ENERGY_RECOVERSPEED) / 100f;
            // Only the SVIP discount applies here, not the guild tech discount that Update uses,
            // and the result is truncated. For example, 90 with 25% becomes 67.5, then 67, and 68
            // is stored.
            interval = (int)(interval * (1 - energyRecoverSpeedUpPercent));
            // Setting an existing entry restarts that hero's countdown from the new interval.
            if (heroEnergyTicks.ContainsKey(heroID))
            {
                heroEnergyTicks[heroID] = interval + 1;
            }
            else
            {
                heroEnergyTicks.Add(heroID, interval + 1);
            }
        }
        else
        {
            if (heroEnergyTicks.ContainsKey(heroID))
            {
                heroEnergyTicks.Remove(heroID);
            }
        }
    }


    #region 数据访问

    /// <summary>
    /// Returns the fixed total of rooms whatever the player's level. GetUnlockRoomCount gives the
    /// number that are open.
    /// </summary>
    public int GetRestRoomCount()
    {
        return roomMaxCount;
    }

    //实际解锁的房间数（根据玩家等级）
    public int GetUnlockRoomCount()
    {
        int unlockcount = 0;
        int iPlayerLevel = (int)Singleton<PlayerProfile>.Instance.getLevel();

        // Counts every threshold at or below the level. For example, level 35 passes 0, 0, 0 and
        // 30, giving 4. The thresholds are in ascending order, so the open rooms are always the
        // first ones.
        for (int i = 0; i < lockCond.Count; i++)
        {
            if (Singleton<PlayerProfile>.Instance.getLevel() >= lockCond[i])
                unlockcount++;
        }

        return unlockcount;
    }

    public int GetLockCondition(int index)
    {
        // An index past the list reports 100 as the level needed.
        if (index < lockCond.Count)
            return lockCond[index];
        return 100;
    }

    public bool IsLockRestRoom(int index)
    {
        // Any index past the list counts as locked. A valid index is locked while the player's
        // level is below its threshold.
        if (index >= lockCond.Count || Singleton<PlayerProfile>.Instance.getLevel() < lockCond[index])
            return true;
        return false;
    }

    public int GetHeroIDInRoom(int index)
    {
        // heroIdsInRestRoom is packed in reply order, so the index is a position in that list, not
        // a fixed slot. An empty position returns 0.
        if (heroIdsInRestRoom.Count > index)
            return heroIdsInRestRoom[index];
        return 0;
    }

    public int GetValidRoomCount()
    {
        // Example: at level 42 five rooms are open, and with two heroes resting this returns 3.
        return GetUnlockRoomCount() - heroIdsInRestRoom.Count;
    }

    //英雄回复是否过于着急
    public bool IsHeroEnergyLow(HeroProfile heroProfile)
    {
        // The comparison is in float, so with energyMax 50 energy counts as low below 10.
        return heroProfile.energy < (heroProfile.energyMax * 0.2f);
    }

    public int GetHeroEneryMax(HeroProfile heroProfile)
    {
        int maxEnergy = Singleton<ProfileHelper>.Instance.GetBaseEnergyMax(heroProfile.star);
        // A non-positive base is logged but still returned and multiplied.
        if (maxEnergy <= 0)
            Debug.LogError("config error!!!!");
        int trinket1 = 0;
        int trinket2 = 0;
        int trinket3 = 0;
        // The three trinket terms are zero, so the multiplier is 1 and the result equals the base
        // for the hero's star.
        return maxEnergy * (1 + trinket1 + trinket2 + trinket3);
    }

    public bool IsHeroInRestRoom(HeroProfile profile)
    {
        return heroIdsInRestRoom.Contains((int)profile.m_GUID.GetLowSection());
    }

    public void ClearRestRoom()
    {
        heroIdsInRestRoom.Clear();
    }

    //计算所有休整室中英雄需要多少回复型道具
    public void CalcAllHeroInRoomNeedItems(out Dictionary<int, Dictionary<int, int>> herosNeedItems, out Dictionary<int, int> herosLeftHealth)
    {
        List<HeroProfile> heros = new List<HeroProfile>();
        foreach (int heroId in heroIdsInRestRoom)
        {
            HeroProfile profile = Singleton<PlayerProfile>.Instance.getHeroProfile(heroId);
            // Heroes are filtered against energyMax, not GetHeroEneryMax, and ids with no profile
            // are skipped.
            if (profile != null && profile.energy < profile.energyMax)
            {
                heros.Add(profile);
            }
        }
        CalcHerosNeedItems(heros, out herosNeedItems, out herosLeftHealth);
    }

    //计算英雄需要多少回复型道具
    public void CalcHerosNeedItems(List<HeroProfile> heros, out Dictionary<int, Dictionary<int, int>> herosNeedItems, out Dictionary<int, int> herosLeftHealth)
    {
        // Both outputs are new and non-null even when the list is empty.
        herosNeedItems = new Dictionary<int, Dictionary<int,int>>();
        herosLeftHealth = new Dictionary<int, int>();

        if (heros.Count == 0)
            return;
        
        Dictionary<int, int> addItems;
        Dictionary<int, int> fullItems;
        // The bag is read once. Both pools are then passed by ref to each hero in list order, so
        // earlier heroes get items first.
        GetAllHealthItems(out addItems, out fullItems);

        foreach(HeroProfile profile in heros)
        {
            int heroId = (int)profile.m_GUID.GetLowSection();
            int leftHealth;
            Dictionary<int, int> needItems = GetNeedItemsFromLeftItems(profile, ref addItems, ref fullItems, out leftHealth);
            herosNeedItems.Add(heroId, needItems);
            // Only heroes whose deficit the items do not fully cover appear in herosLeftHealth,
            // with the amount still missing.
            if (leftHealth > 0)
                herosLeftHealth.Add(heroId, leftHealth);
        }
    }
    
    //获取道具总数
    public void GetAllHealthItems(out Dictionary<int, int> addItems, out Dictionary<int, int> fullItems)
    {
        addItems = new Dictionary<int, int>();
        fullItems = new Dictionary<int, int>();
        // Scans the six consecutive ids 2530–2535, which include HIGH_ITEM_ID. Items with
        // iUseTypeID 2 go into fullItems, where GetNeedItemsFromLeftItems counts one item as
        // covering a hero's whole deficit. All others go into addItems, where iUseTypePara is the
        // heal per item.
        for (int i = 0; i < 6; i++)
        {
            int itemId = 2530 + i;
            ITEM_INFO iteminfo = CDataPool.GetMe().UserBag_GetItemByID(itemId);
            // Items the bag lacks or has zero of are left out of both pools.
            if (iteminfo != null && iteminfo.m_Count > 0)
            {
                RESINFO.ItemData data = Singleton<ProfileHelper>.Instance.getItemData(itemId);
                if (data.iUseTypeID == 2)
                {
                    fullItems.Add(itemId, iteminfo.m_Count);
                }
                else
                {
                    addItems.Add(itemId, iteminfo.m_Count);
                }
            }
        }
    }

    /// <summary>
    /// Fills the deficit (energyMax - energy) with additive items in addItems' enumeration order
    /// and stops at the first stack that reaches it. If the additive items cannot cover it, one
    /// full-restore item is used instead and addItems is left as it was. If there is no
    /// full-restore item either, every additive item tried is used and the shortfall goes to
    /// leftHealth.
    /// </summary>
    public Dictionary<int, int> GetNeedItemsFromLeftItems(HeroProfile heroProfile, ref Dictionary<int, int> addItems, ref Dictionary<int, int> fullItems, out int leftHealth)
    {
        leftHealth = 0;
        Dictionary<int, int> needItems = new Dictionary<int, int>();
        int needHealth = heroProfile.energyMax - heroProfile.energy;
        int addHealth = 0;

        bool success = false;
        foreach (KeyValuePair<int, int> item in addItems)
        {
            if (item.Value < 0)
                Debug.LogError("calc error!");
            // Stacks that earlier heroes used up are at zero and are skipped.
            if (item.Value <= 0)
                continue;
            RESINFO.ItemData data = Singleton<ProfileHelper>.Instance.getItemData(item.Key);
            int count = item.Value * data.iUseTypePara;
            if (addHealth + count >= needHealth)
            {
                // This is a ceiling division. For example, with 250 needed, 0 added and 100 per
                // item, 250/100 = 2, and since 200 < 250 the count becomes 3.
                int iNeedItemCount = (needHealth - addHealth) / data.iUseTypePara;
                if (addHealth + iNeedItemCount * data.iUseTypePara < needHealth)
                    iNeedItemCount++;
                needItems.Add(item.Key, iNeedItemCount);
                success = true;
                break;
            }
            else
            {
                needItems.Add(item.Key, item.Value);
                addHealth += count;
            }
        }

        // Counts are subtracted only after the plan is final, so a hero who falls back to a full
        // item does not use up the additive items listed along the way.
        if (success)
        {
            foreach (KeyValuePair<int, int> item in needItems)
            {
                addItems[item.Key] -= item.Value;
            }

            return needItems;
        }

        Dictionary<int, int> fullItem = new Dictionary<int, int>();
        // The decrement changes fullItems while it is being enumerated, but the method returns at
        // once, so the enumerator is never advanced afterward.
        foreach (KeyValuePair<int, int> item in fullItems)
        {
            if (item.Value > 0)
            {
                fullItem.Add(item.Key, 1);
                fullItems[item.Key]--;
                return fullItem;
            }
        }

        // Example: with 500 needed and stacks healing 300 in total, leftHealth is 200 and all
        // those stacks are used.
        leftHealth = needHealth - addHealth;
        foreach (KeyValuePair<int, int> item in needItems)
        {
            addItems[item.Key] -= item.Value;
        }

        return needItems;
    }

    public int GetDiamondBuyEnergy(int health)
    {
        RESINFO.ItemData data = Singleton<ProfileHelper>.Instance.getItemData(HIGH_ITEM_ID);   //高级生命晶矿
        // Cost per point is the item's diamond price divided by its heal amount. For example, 50
        // divided by 100 is 0.5, so 30 health costs (int)(15 + 1) = 16.
        float price_per_health = (float)data.iDiamondPrice / (float)data.iUseTypePara;
        int cost = (int)(health * price_per_health + 1);
        return cost;
    }
    #endregion

    #region ***请求休整室操作***

    /// <summary>
    /// 请求将英雄推入或移出休息房间
    /// </summary>
    public void PushOrPopHero(HeroProfile profile, bool push)
    {
        short HeroID = (short)(profile.m_GUID.GetLowSection());
        CGManipulateHero csMessage = new CGManipulateHero();
        csMessage.SetHeroID(HeroID);
        // 17 asks to push the hero and 18 to pop it. The reply handler matches the same codes.
        csMessage.SetType(push ? 17 : 18);
        NetManager.GetMe().SendCSPacket(csMessage, GameResponsePushOrPopHero);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    /// <summary>
    /// The loading overlay is released before the result check, so it also closes on failure.
    /// </summary>
    public void GameResponsePushOrPopHero(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();

        if (result != CSMsgResult.Succeed)
            return;

        GCManipulateHeroRet ret = msg as GCManipulateHeroRet;
        int heroId = (int)ret.GetGUID().GetLowSection();
        // The list changes only on a successful reply, keyed by the returned GUID, not by the
        // profile the request was built from.
        if (ret.GetType() == 17)
        {
            heroIdsInRestRoom.Add(heroId);
        }
        else if (ret.GetType() == 18)
        {
            heroIdsInRestRoom.Remove(heroId);
        }
    }

    /// <summary>
    /// Sends one type-14 request for one hero, with item id and count pairs narrowed to short.
    /// </summary>
    public void HeroUseHealthItem(HeroProfile heroProfile, Dictionary<int, int> usedItems)
    {
        CGManipulateHero msg = new CGManipulateHero();
        ITEM_BRIEF_INFO[] items = new ITEM_BRIEF_INFO[usedItems.Count];
        int i = 0;
        foreach (KeyValuePair<int, int> item in usedItems)
        {
            items[i] = new ITEM_BRIEF_INFO();
            items[i].m_ItemID  = (short)item.Key;
            items[i].m_ItemCount = (short)item.Value;
            i++;
        }
        msg.SetHeroID((short)heroProfile.m_GUID.GetLowSection());
        msg.SetType(14);
        msg.SetItemCount(usedItems.Count);
        msg.SetItem(items);
        NetManager.GetMe().SendCSPacket(msg, GameResponseHeroUseHealthItem);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    public void GameResponseHeroUseHealthItem(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        if (result != CSMsgResult.Succeed)
            return;
    }

    /// <summary>
    /// Sends one type-14 request per hero, all at once. heroLeftHealth is not read in this body.
    /// </summary>
    public void RestHerosHealthByItemsOrDiamond(Dictionary<int, Dictionary<int, int>> heroNeedItems, Dictionary<int, int> heroLeftHealth)
    {
        if (heroNeedItems.Count == 0)
            return;
        int packageLeft = heroNeedItems.Count;
        foreach (KeyValuePair<int, Dictionary<int, int>> heroItem in heroNeedItems)
        {
            short heroId = (short)heroItem.Key;
            Dictionary<int, int> usedItems = heroItem.Value;
            CGManipulateHero msg = new CGManipulateHero();
            ITEM_BRIEF_INFO[] items = new ITEM_BRIEF_INFO[usedItems.Count];
            int i = 0;
            foreach (KeyValuePair<int, int> item in usedItems)
            {
                items[i] = new ITEM_BRIEF_INFO();
                items[i].m_ItemID = (short)item.Key;
                items[i].m_ItemCount = (short)item.Value;
                i++;
            }
            msg.SetHeroID(heroId);
            msg.SetType(14);
            msg.SetItemCount(usedItems.Count);
            msg.SetItem(items);


            // Only the last request uses GameResponseHeroUseHealthItem, which closes the overlay.
            // For example, with three heroes the first two get the handler that leaves the overlay
            // open, and the third, at packageLeft 0, closes it.
            packageLeft--;
            if (packageLeft == 0)
            {
                NetManager.GetMe().SendCSPacket(msg, GameResponseHeroUseHealthItem);
            }
            else
            {
                NetManager.GetMe().SendCSPacket(msg, GameResponseUseHealthItemNotCloseLoadingUI);
            }
        }
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    public void GameResponseUseHealthItemNotCloseLoadingUI(CSMsgResult result, Packet msg)
    {
        if (result != CSMsgResult.Succeed)
            return;
    }

    //在世界界面回复英雄
    public void RecoverHeroInWorldUI(List<HeroProfile> heroProfiles)
    {
        QuickRestHeros(heroProfiles);
    }

    /// <summary>
    /// Each hero id is narrowed to a byte, the first id is also set as the single HeroID, and type
    /// 19 marks a quick rest.
    /// </summary>
    public void QuickRestHeros(List<HeroProfile> heroProfiles)
    {
        if (heroProfiles.Count == 0)
            return;

        int i = 0;
        byte[] heroIds = new byte[heroProfiles.Count];
        foreach (HeroProfile profile in heroProfiles)
        {
            heroIds[i] = (byte)profile.m_GUID.GetLowSection();
            i++;
        }
        CGManipulateHero csMessage = new CGManipulateHero();
        csMessage.SetHeroID(heroIds[0]);
        csMessage.SetHeroIds(heroIds, i);
        csMessage.SetType(19);

        NetManager.GetMe().SendCSPacket(csMessage, GameResponseQuickRestHeros);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }


    /// <summary>
    /// The health UI refresh and the event run whatever the result.
    /// </summary>
    public void GameResponseQuickRestHeros(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();

        if (HeroInfo_Health.Instance != null)
        {
            HeroInfo_Health.Instance.RefreshUI();
        }

        Singleton<GMEventSystem>.Instance.PushEvent(GAME_EVENT_ID.GE_KING_FIGHT_REST_ALL_HEROS_HEALTH, null);
    }

    #endregion
}
