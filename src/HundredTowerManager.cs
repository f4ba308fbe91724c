/*
 * Handles the hundred-floor tower mode on the client. HundredTowerManager creates one
 * HundredTowerFloorData per floor on first request and caches it. It also reads progress from the
 * player profile, works out the floor a VIP player may skip to, and sends chest-opening requests
 * whose reply becomes a reward event. Each battle floor rolls three random opponent hero ids on
 * first access, uploads them when it is the next floor to clear, and builds four
 * HundredTowerOpponent objects from those same ids, one per difficulty value. Each opponent turns
 * enemy config rows into three hero profiles scaled by its difficulty's ratio.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

public class HundredTowerManager : Singleton<HundredTowerManager>
{
    Dictionary<int, HundredTowerFloorData> floorDatas = new Dictionary<int, HundredTowerFloorData>();
    
    public int TowerPassed
    {
        get
        {
            return (int)PlayerProfile.Instance.TowerInfo.GetProgress();
        }
    }

    public int FailedFloor
    {
        get
        {
            return 0;
        }
    }

    public uint TowerLastFinish
    {
        get; set;
    }

    public HUNDREDTOWER_DIFFICULTY FailedDifficulty
    {
        get
        {
            return HUNDREDTOWER_DIFFICULTY.HUNDREDTOWER_NORMAL;
        }
    }

    public int YesterdayPassed
    {
        get
        {
            return (int)PlayerProfile.Instance.TowerInfo.GetLastLevel();
        }
    }

    /// <summary>
    /// Returns 0 unless the player's VIP level has the tower skip right, in which case
    /// CalcAutoPassFloor decides.
    /// </summary>
    public int GetAutoPassFloor()
    {
        bool isVipOpened = ProfileHelper.Instance.GetVIPValueByType(VIP_RIGHT_TYPE.ENABLE_SKIP_BATTLE_IN_HT) == 1;
        int autoPassFloor = 0;
        if (isVipOpened)
        {
            autoPassFloor = CalcAutoPassFloor();
        }

        return autoPassFloor;
    }

    /// <summary>
    /// Finds the lowest VIP level, from 0 up to GetVIPLevelCount inclusive, whose skip right is
    /// positive; the result is 0 both when level 0 has the right and when no level does.
    /// </summary>
    public int GetAutoPassFloorVIPLevel()
    {
        int vipLevel = 0;
        for (int i = 0; i <= ProfileHelper.Instance.GetVIPLevelCount(); i++)
        {
            int value = ProfileHelper.Instance.GetVIPValueByTypeAndLevel(VIP_RIGHT_TYPE.ENABLE_SKIP_BATTLE_IN_HT, i);
            if (value > 0)
            {
                vipLevel = i;
                break;
            }
        }
        return vipLevel;
    }

    /// <summary>
    /// The skip floor lags yesterday's best by a gap that widens with progress, from 10 below 22
    /// floors up to 18 from 56: yesterday 50 gives 50 - 17 = 33, and yesterday 22 gives 11.
    /// </summary>
    public int CalcAutoPassFloor()
    {
        int autoPassFloor = 0;
        if (YesterdayPassed >= 56)
        {
            autoPassFloor = YesterdayPassed - 18;
        }
        else if (YesterdayPassed >= 49)
        {
            autoPassFloor = YesterdayPassed - 17;
        }
        else if (YesterdayPassed >= 40)
        {
            autoPassFloor = YesterdayPassed - 16;
        }
        else if (YesterdayPassed >= 29)
        {
            autoPassFloor = YesterdayPassed - 15;
        }
        else if (YesterdayPassed >= 27)
        {
            autoPassFloor = YesterdayPassed - 14;
        }
        else if (YesterdayPassed >= 25)
        {
            autoPassFloor = YesterdayPassed - 13;
        }
        else if (YesterdayPassed >= 23)
        {
            autoPassFloor = YesterdayPassed - 12;
        }
        else if (YesterdayPassed >= 22)
        {
            autoPassFloor = YesterdayPassed - 11;
        }
        else
        {
            autoPassFloor = YesterdayPassed - 10;
            autoPassFloor = autoPassFloor < 0 ? 0 : autoPassFloor;
        }

        // Anything under 4 counts as no skip, so yesterday 12 gives 2 and then 0.
        autoPassFloor = autoPassFloor < 4 ? 0 : autoPassFloor;

        return autoPassFloor;
    }

    /// <summary>
    /// Score multiplier by star count: 1, 1.5 or 2.5 for one to three stars, and 0 for any other
    /// value.
    /// </summary>
    public float GetScoreStarMultiple(int star)
    {
        if (star == 1)
        {
            return 1f;
        }
        if (star == 2)
        {
            return 1.5f;
        }
        if (star == 3)
        {
            return 2.5f;
        }

        return 0f;
    }

    /// <summary>
    /// Floors outside 1 to GameDefine.MAX_FLOOR return null. Other floors are built once and
    /// reused, so state such as openedTime and difficultChoosed stays in this manager's dictionary.
    /// </summary>
    public HundredTowerFloorData GetFloorData(int floor)
    {
        if (floor <= 0 || floor > GameDefine.MAX_FLOOR)
        {
            return null;
        }
        if (floorDatas.ContainsKey(floor) == false)
        {
            HundredTowerFloorData floorData = new HundredTowerFloorData(floor);
            floorDatas[floor] = floorData;
        }
        return floorDatas[floor];
    }

    /// <summary>
    /// Asks the server to enter the floor as an abyss battle, with the floor as level id, and shows
    /// a network loading screen until GameResponseOpenChest closes it.
    /// </summary>
    public void OpenChestAtFloor(int floor)
    {
        HundredTowerFloorData data = GetFloorData(floor);

        CGAskEnterBattle packet = new CGAskEnterBattle();
        packet.SetBattleType((byte)BATTLE_TYPE.BATTLE_TYPE_ABYSS);
        packet.SetLevelID((short)floor);
        NetManager.GetMe().SendCSPacket(packet, (CSMsgDelegate)GameResponseOpenChest);
        MenuLoading.Create(string.Empty, LoadingType.LoadingType_Network, false);
    }

    public void GameResponseOpenChest(CSMsgResult result, Packet msg)
    {
        // The loading screen is released before the result check, so a failed request does not
        // leave it open.
        MenuLoading.ReleaseObject();
        if (result != CSMsgResult.Success)
            return;

        var packet = msg as GCRetEnterBattle;
        // The level reported back is used as the floor number, and each reply counts one more
        // opening.
        int battleID = (int)packet.GetBattleLevel();
        HundredTowerFloorData floorData = GetFloorData(battleID);
        floorData.openedTime++;
        byte itemCount = packet.getDropItemCount();
        DROP_ITEM[] dropItems = packet.getDropItem();
        List<REWARD_ITEM> rewardItems = new List<REWARD_ITEM>();
        // 挑战首胜的绿晶
        if (floorData.openedTime == 1 && floorData.cfg.iMOBA > 0)
        {
            rewardItems.Add(new REWARD_ITEM((int)REWARD_TYPE.REWARD_TYPE_GEM, 4, floorData.cfg.iMOBA));
        }
        // 掉落的道具
        for (int i = 0; i < itemCount; i++)
        {
            DROP_ITEM packetItem = dropItems[i];
            // Drop slots with item index 0 are skipped.
            if (packetItem.m_ItemIndex != 0)
            {
                REWARD_ITEM rewardItem = new REWARD_ITEM((int)REWARD_TYPE.REWARD_TYPE_ITEM,
                    (int)packetItem.m_ItemIndex, (int)packetItem.m_ItemCount);
                rewardItems.Add(rewardItem);
            }
        }

        EventHundredTowerOpenChestParam param = new EventHundredTowerOpenChestParam(rewardItems);
        Singleton<GMEventSystem>.Instance.PushEvent(GAME_EVENT_ID.GE_HUNDRED_TOWER_OPENCHEST, param);
    }
}

public class HundredTowerOpponent
{
    protected HundredTowerOpponent()
    {
    }

    /// <summary>
    /// With null config only floor and difficulty are set and no hero profiles are made. Ratios are
    /// stored in ten-thousandths, so 12000 becomes 1.2; a difficulty value outside the three cases
    /// keeps baseScore 0 and ratio 1.
    /// </summary>
    public HundredTowerOpponent(int _floor, HUNDREDTOWER_DIFFICULTY diff, List<int> heroIDs, RESINFO.AbyssModeData cfg)
    {
        floor = _floor;
        difficulty = diff;
        if (cfg == null)
        {
            return;
        }

        name = "name" + floor;
        powerRatio = 1f;
        switch (difficulty)
        {
            case HUNDREDTOWER_DIFFICULTY.HUNDREDTOWER_NORMAL:
                baseScore = cfg.iEasy;
                powerRatio = cfg.iEasyFixRatio / 10000f;
                break;
            case HUNDREDTOWER_DIFFICULTY.HUNDREDTOWER_HARD:
                baseScore = cfg.iMid;
                powerRatio = cfg.iMidFixRatio / 10000f;
                break;
            case HUNDREDTOWER_DIFFICULTY.HUNDREDTOWER_NIGHTMARE:
                baseScore = cfg.iHard;
                powerRatio = cfg.iHardFixRatio / 10000f;
                break;
        }

        List<RESINFO.AbyssModeEnemiesData> enemyDataList = ProfileHelper.Instance.GetAbyssModeEnemiesDataByRange(cfg.iAIStart, cfg.iAIEnd);
        if(enemyDataList.Count == 0)
        {
            Debug.LogError("Error Here");
        }
        // Profiles are built only for battle floors, where iExtraRewards is 0; heroIDs must then
        // hold at least three ids.
        if (cfg.iExtraRewards == 0)
        {
            for (int i = 0; i < 3; i++)
            {
                // Clamping reuses the last enemy row when the range has fewer than three rows: two
                // rows give rows 0, 1, 1.
                int itry = Mathf.Clamp(i, 0, enemyDataList.Count - 1);
                _HEROES_DB_LOAD data = HeroDataFromAbyssData(enemyDataList[itry]);
                // The hero id goes into the low section of the GUID, the same encoding
                // CommitFloorOpponent uploads.
                data.m_GUID.SetLowSection((uint)heroIDs[i]);
                heroProfiles[i] = HeroProfile.createHeroProfile(data);
                heroProfiles[i].ResetPlayerConfigLevelData(0);
                heroProfiles[i].AddBossPAtk(powerRatio);
                heroProfiles[i].AddBossMAtk(powerRatio);
                heroProfiles[i].AddBossHp(powerRatio);
            }
        }
    }

    public int floor;
    public HUNDREDTOWER_DIFFICULTY difficulty;
    public string name;
    public int baseScore;
    public float powerRatio = 1f;

    /// <summary>
    /// Locked once a different difficulty has been chosen on this floor; while none is chosen,
    /// every difficulty is open.
    /// </summary>
    public bool locked
    {
        get
        {
            HundredTowerFloorData floorData = HundredTowerManager.Instance.GetFloorData(floor);
            return floorData.difficultChoosed != HUNDREDTOWER_DIFFICULTY.HUNDREDTOWER_NONE &&
                   floorData.difficultChoosed != difficulty;
        }
    }

    public HeroProfile[] heroProfiles = new HeroProfile[3];

    /// <summary>
    /// Sum of the three profiles' combatPower times powerRatio, truncated: three heroes of 1000 at
    /// ratio 1.2 give 3600.
    /// </summary>
    public int power
    {
        get
        {
            int value = 0;
            foreach (HeroProfile profile in heroProfiles)
            {
                value += profile.combatPower;
            }
            return (int)(value * powerRatio);
        }
    }

    /// <summary>
    /// Copies level, grade, star, four skill levels and six equipment ids and stars from the enemy
    /// row; exp and the other counters start at 0.
    /// </summary>
    _HEROES_DB_LOAD HeroDataFromAbyssData(RESINFO.AbyssModeEnemiesData enemyCfg)
    {
        _HEROES_DB_LOAD data = new _HEROES_DB_LOAD();
        data.m_Level = enemyCfg.iLevel;
        data.m_Exp = 0;
        data.m_Grade = (short)enemyCfg.iGrande;
        data.m_Star = (short)enemyCfg.iStar;
        data.m_StepStar = 0;
        data.m_Power = 0;
        data.m_DefendNum = 0;
        data.m_Skill1Level = enemyCfg.iSkill1level;
        data.m_Skill2Level = enemyCfg.iSkill2level;
        data.m_Skill3Level = enemyCfg.iSkill3level;
        data.m_Skill4Level = enemyCfg.iSkill4level;
        data.m_Equip1Id = (short)enemyCfg.iEquip1;
        data.m_Equip1Star = (short)enemyCfg.iEquip1star;
        data.m_Equip1Exp = 0;
        data.m_Equip2Id = (short)enemyCfg.iEquip2;
        data.m_Equip2Star = (short)enemyCfg.iEquip2star;
        data.m_Equip2Exp = 0;
        data.m_Equip3Id = (short)enemyCfg.iEquip3;
        data.m_Equip3Star = (short)enemyCfg.iEquip3star;
        data.m_Equip3Exp = 0;
        data.m_Equip4Id = (short)enemyCfg.iEquip4;
        data.m_Equip4Star = (short)enemyCfg.iEquip4star;
        data.m_Equip4Exp = 0;
        data.m_Equip5Id = (short)enemyCfg.iEquip5;
        data.m_Equip5Star = (short)enemyCfg.iEquip5star;
        data.m_Equip5Exp = 0;
        data.m_Equip6Id = (short)enemyCfg.iEquip6;
        data.m_Equip6Star = (short)enemyCfg.iEquip6star;
        data.m_Equip6Exp = 0;
        return data;
    }
}

public class HundredTowerFloorData
{
    public int floor;
    public RESINFO.AbyssModeData cfg;
    HundredTowerOpponent[] opponents;
    List<int> heroIDs = new List<int>();
    public HUNDREDTOWER_DIFFICULTY difficultChoosed;
    public int openedTime;

    public HundredTowerFloorData(int _floor)
    {
        floor = _floor;
        cfg = ProfileHelper.Instance.getAbyssModeData(floor);
    }

    protected HundredTowerFloorData()
    {
        
    }

    /// <summary>
    /// A floor counts as a battle when its config's iExtraRewards is 0.
    /// </summary>
    public bool isBattle
    {
        get { return cfg.iExtraRewards == 0; }
    }

    public bool isPassed
    {
        get
        {
            return HundredTowerManager.Instance.TowerPassed >= floor;
        }
    }

    /// <summary>
    /// The first read on a battle floor rolls three ids, and uploads them only when this floor is
    /// the one right after the player's progress. The setter replaces the ids on battle floors and
    /// ignores other floors.
    /// </summary>
    public List<int> HeroIDs
    {
        get
        {
            if (isBattle && heroIDs.Count == 0)
            {
                heroIDs = GetRandomOpponentHeros();
                if (floor == HundredTowerManager.Instance.TowerPassed + 1)
                {
                    CommitFloorOpponent();
                }
            }
            return heroIDs;
        }
        set
        {
            if (isBattle)
            {
                heroIDs.Clear();
                heroIDs.AddRange(value);
            }
        }
    }

    public HundredTowerOpponent[] Opponents
    {
        get
        {
            if (opponents == null)
            {
                LoadOpponentData();
            }
            return opponents;
        }
    }

    /// <summary>
    /// All four opponents read HeroIDs, so they share the same three heroes and differ only in
    /// difficulty.
    /// </summary>
    void LoadOpponentData()
    {
        opponents = new HundredTowerOpponent[4];
        for (int i = 0; i < 4; i++)
        {
            opponents[i] = new HundredTowerOpponent(floor, (HUNDREDTOWER_DIFFICULTY)i, HeroIDs, cfg);
        }
    }

    // 判断该英雄是否需要从随机对手中排除
    bool CheckHeroID(int heroID)
    {
        // From floor 60 up, no hero is excluded. Below it, heroes of quality 24 or more are
        // excluded, and ids without base data are kept.
        if (floor >= 60)
        {
            return false;
        }

        RESINFO.CharBaseData charData = ProfileHelper.Instance.getCharBaseDataWithStar(heroID, 1);
        if (charData == null)
            return false;

        return charData.iHeroQuanlity >= 24;
    }

    /// <summary>
    /// Works on a copy of the summonable list and removes each pick and each excluded id from it,
    /// so the three ids differ.
    /// </summary>
    List<int> GetRandomOpponentHeros()
    {
        var retList = new List<int>();
        var candidates = new List<int>(ProfileHelper.Instance.GetCanSummonHeroIdList());
        for (int i = 0; i < 3; i++)
        {
            int index = Random.Range(0, candidates.Count - 1);
            int heroID = candidates[index];
            while (CheckHeroID(heroID))
            {
                candidates.Remove(candidates[index]);
                index = Random.Range(0, candidates.Count - 1);
                heroID = candidates[index];
            }
            retList.Add(heroID);
            candidates.Remove(candidates[index]);
        }

        return retList;
    }

    /// <summary>
    /// Fills five slots, putting the rolled ids in the low section of the first slots and zero in
    /// the rest, and sends them as a battle formation.
    /// </summary>
    void CommitFloorOpponent()
    {
        Int64 guid = VariableSystem.User_GUID;
        // 把这一关的对手上传给服务器
        CGSetBattleForm packet = new CGSetBattleForm();

        HERO_GUID_t[] heroGuids = new HERO_GUID_t[5];
        for (int i = 0; i < 5; i++)
        {
            HERO_GUID_t heroGuid = new HERO_GUID_t();
            if (i < heroIDs.Count)
            {
                heroGuid.SetHighSection(0);
                heroGuid.SetLowSection((UInt32)heroIDs[i]);
            }
            else
            {
                heroGuid.SetHighSection(0);
                heroGuid.SetLowSection(0);
            }
            heroGuids[i] = heroGuid;
        }
        packet.SetHeroIds(heroGuids);
        packet.SetBattleType(13);

        NetManager.GetMe().SendCSPacket(packet);
    }
}
