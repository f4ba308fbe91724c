/*
 * Keeps blood-battle copy state across four difficulties: per-difficulty copy info, nine-slot hero
 * formations, 50-entry leftover-health arrays and per-wave boss drops, plus the passed difficulty,
 * reset count and buy count. Difficulty arguments are 1-based and map to array index difficulty -
 * 1. GetBloodBossData builds the enemy waves from robot config and chooses hero IDs through
 * GetRandomOpponentHeros, which filters summonable heroes with a quality table keyed by difficulty
 * and wave. ResetDifficult clears every drop table, then resets BloodBattleDataManager and the
 * lost health of the chosen heroes.
 */
using System;
using System.Collections.Generic;
using PVPMsgData;
using UnityEngine;
using RESINFO;

public class BloodCopyProfile
{
    /// <summary>
    /// Indexed by difficulty - 1. SetCopyInfo can replace it with the server's array, and
    /// ClearCopyInfo sets it to null.
    /// </summary>
    public BLOOD_COPY_INFO[] m_CopyInfo = new BLOOD_COPY_INFO[4];
    public byte m_PassedDiff; //已通关的最高难度
    /// <summary>
    /// Indexed as [difficulty - 1][slot], with nine slots per difficulty.
    /// </summary>
    public HERO_GUID_t[][] m_BloodForm;  //四种难度的阵型-英雄
    public HERO_BLOOD_INFO[][] mHeroBloodInfo; //经过血战剩余血量

    public byte m_BloodResetCnt;
    public byte m_CurrDificulty;
    public byte m_BuyCount;  //挑战次数
    /// <summary>
    /// One drop dictionary per difficulty, each keyed by wave number.
    /// </summary>
    public Dictionary<int, List<DROP_ITEM>>[] DictBossDrops = new Dictionary<int, List<DROP_ITEM>>[4];

    public BloodCopyProfile()
    {
        m_BloodForm = new HERO_GUID_t[4][];
        for (int i = 0; i < 4; i++)
        {
            m_BloodForm[i] = new HERO_GUID_t[9];
        }
        mHeroBloodInfo = new HERO_BLOOD_INFO[4][];
        for (int i = 0; i < 4; i++)
        {
            mHeroBloodInfo[i] = new HERO_BLOOD_INFO[50];
        }
        for (int i = 0; i < 4; i++)
        {
            DictBossDrops[i] = new Dictionary<int, List<DROP_ITEM>>();
        }
    }

    public byte GetPassedDiff()
    {
        return m_PassedDiff;
    }

    public void SetPassedDiff(byte diff)
    {
        m_PassedDiff = diff;
    }

    public byte GetResetedCnt()
    {
        return m_BloodResetCnt;
    }

    public void SetResetedCnt(byte diff)
    {
        m_BloodResetCnt = diff;
    }

    public byte GetCurDiff()
    {
        return m_CurrDificulty;
    }

    public void SetCurDiff(byte diff)
    {
        m_CurrDificulty = diff;
    }

    public byte GetBuyCount()
    {
        return m_BuyCount;
    }

    public void SetBuyCount(byte count)
    {
        m_BuyCount = count;
    }

    public BLOOD_COPY_INFO GetCopyInfo(byte difficulty)
    {
        // Only difficulties 1 through 4 are accepted; any other value, or cleared info, returns
        // null.
        if (difficulty <= 0 || difficulty >= 5 || m_CopyInfo == null)
        {
            return null;
        }

        return m_CopyInfo[difficulty - 1];
    }

    public void SetCopyInfo(BLOOD_COPY_INFO[] CopyInfo)
    {
        if (CopyInfo == null)
        {
            return;
        }
        // A null argument is ignored, so the current info stays.
        m_CopyInfo = CopyInfo;
    }

    public void ClearCopyInfo()
    {
        m_CopyInfo = null;
    }

    public void SetBloodForm(byte difficulty, HERO_GUID_t[] Heroinfo)
    {
        if (difficulty <= 0 || difficulty >= 5)
        {
            return;
        }

        // Stores the caller's array itself; a difficulty outside 1 to 4 is ignored.
        m_BloodForm[difficulty - 1] = Heroinfo;
    }

    public HERO_GUID_t[] GetBloodForm(byte difficulty)
    {
        if (difficulty <= 0 || difficulty >= 5)
        {
            return null;
        }
        return m_BloodForm[difficulty - 1];
    }

    /// <summary>
    /// Maps wave 1 through 5 to three enemy hero profiles; all five waves are rebuilt together.
    /// </summary>
    private Dictionary<byte, List<HeroProfile>> BossList = new Dictionary<byte, List<HeroProfile>>();

    /// <summary>
    /// Cache key of player level and difficulty for BossList, starting at (0, 0).
    /// </summary>
    private System.Collections.Generic.KeyValuePair<int, int> cachedRobot = new System.Collections.Generic.KeyValuePair<int, int>(0, 0);
    public System.Collections.Generic.List<HeroProfile> GetBloodBossData(BLOOD_COPY_DIFFICULTY difficult, int wave)
    {
        int playerLevel = (int)Singleton<PlayerProfile>.Instance.getLevel();
        // A rebuild happens on the first call or when the level or difficulty changes, so a
        // level-up re-rolls every wave and its random heroes.
        if (BossList.Count == 0 || cachedRobot.Key != playerLevel || cachedRobot.Value != (int)difficult)
        {
            cachedRobot = new KeyValuePair<int, int>(playerLevel, (int)difficult);
            BossList.Clear();
            for (int i = 0; i < 5; i++)
            {
                BloodRobotData robData = Singleton<ProfileHelper>.Instance.GetBloodRobotCfg(playerLevel, (int)difficult, i + 1);
                List<HeroProfile> bossData = new List<HeroProfile>();
                List<int> filterHeroId = GetRandomOpponentHeros((int)difficult, i + 1);
                for (int j = 0; j < 3; j++)
                {
                    // Each of the three heroes copies the same robot stats; only the GUID's low
                    // section, set to the chosen hero ID, differs.
                    _HEROES_DB_LOAD dbDataRobot = HeroDataFromRobotData(robData);
                    dbDataRobot.m_GUID.SetLowSection((uint)filterHeroId[j]);
                    HeroProfile heroProfile = HeroProfile.createHeroProfile(dbDataRobot);
                    heroProfile.ResetPlayerConfigLevelData(0);//把robot的经验值刷成0，再去查表获得相应等级的经验值
                    bossData.Add(heroProfile);
                }
                BossList[(byte)(i + 1)] = bossData;
            }
        }
        // A wave outside 1 to 5 has no key and makes the indexer throw KeyNotFoundException.
        return BossList[(byte)wave];
    }

    public Dictionary<int, List<DROP_ITEM>> GetDropItems(BLOOD_COPY_DIFFICULTY difficult)
    {
        // Enum values 1 through 4 map to array slots 0 through 3.
        Dictionary<int, List<DROP_ITEM>> DictBossDrop = DictBossDrops[(int)difficult - 1];
        return DictBossDrop;
    }

    //获取的敌人信息与掉落物品
    public void OnGetBossData(byte difficult, byte wave, int dropCnt, DROP_ITEM[] items)
    {
        Dictionary<int, List<DROP_ITEM>> DictBossDrop = GetDropItems((BLOOD_COPY_DIFFICULTY)difficult);
        List<DROP_ITEM> listTemp = new List<DROP_ITEM>();
        // Copies the first dropCnt items, so items must hold at least that many.
        for (int i = 0; i < dropCnt; i++)
        {
            DROP_ITEM temp = items[i];
            listTemp.Add(temp);
        }
        if (!DictBossDrop.ContainsKey(wave))
        {
            DictBossDrop.Add(wave, new List<DROP_ITEM>());
        }
        // The new list replaces any earlier drops stored for this wave.
        DictBossDrop[wave] = listTemp;
    }

    //切换难度会清除的内容
    public void ResetDifficult()
    {
        for (int i = 0; i < 4; i++)
        {
            // Clears the drops of all four difficulties, not only the current one, before
            // resetting the battle manager and lost health.
            DictBossDrops[i].Clear();
        }
        Singleton<BloodBattleDataManager>.Instance.ResetWhenChooseDifferent();
        ResetBloodLost();
    }

    public void ResetBloodLost()
    {
        // Slots 1 to 3 here and 4 to 9 below cover the nine formation slots. Only chosen slots
        // whose hero exists in PlayerProfile get their lost health reset.
        for (int i = 0; i < 3; i++)
        {
            int id = Singleton<BloodBattleDataManager>.Instance.getHeroId(i + 1);
            if (Singleton<BloodBattleDataManager>.Instance.mDictChooseHeroes.ContainsKey(i + 1) && Singleton<BloodBattleDataManager>.Instance.mDictChooseHeroes[i + 1])
            {
                HeroProfile tempPro = Singleton<PlayerProfile>.Instance.getHeroProfile(id);
                if (tempPro == null)
                {
                    continue;
                }
                Singleton<BloodBattleDataManager>.Instance.ResetLostHealth(id);
            }
        }

        for (int i = 0; i < 6; i++)
        {
            int id = Singleton<BloodBattleDataManager>.Instance.getHeroId(i + 4);
            if (Singleton<BloodBattleDataManager>.Instance.mDictChooseHeroes.ContainsKey(i + 4) && Singleton<BloodBattleDataManager>.Instance.mDictChooseHeroes[i + 4])
            {
                HeroProfile tempPro = Singleton<PlayerProfile>.Instance.getHeroProfile(id);
                if (tempPro == null)
                {
                    continue;
                }
                Singleton<BloodBattleDataManager>.Instance.ResetLostHealth(id);
            }
        }
    }

    /// <summary>
    /// Copies level, grade, star, four skill levels and six equipment id/star pairs from the robot
    /// row; exp, step star, power and defend count start at zero.
    /// </summary>
    private _HEROES_DB_LOAD HeroDataFromRobotData(BloodRobotData enemyCfg)
    {
        _HEROES_DB_LOAD data = new _HEROES_DB_LOAD();
        data.m_Level = enemyCfg.iRobotLevel;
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

    //在全部开启的英雄里随机出三个id
    public List<int> GetRandomOpponentHeros(int difficult, int wave)
    {
        List<int> randomHeroIds = new List<int>();
        // Copied, so the removals below leave ProfileHelper's list untouched.
        List<int> heroIds = new List<int>(Singleton<ProfileHelper>.Instance.GetCanSummonHeroIdList());
        Dictionary<int, List<int>> filterCfg = GetFilterList(difficult);
        var filtedHeros = new List<int>();
        for (int i = 0; i < heroIds.Count; i++)
        {
            int tempHeroId = heroIds[i];
            // The base-data row ID is the hero ID times 10 plus 1; hero 35 reads row 351.
            var data = Singleton<ProfileHelper>.Instance.getCharBaseDataById(tempHeroId * 10 + 1);
            // A hero with no base data, or a difficulty and wave with no filter entry, passes
            // unfiltered; otherwise only heroes whose quality is in the list pass.
            if (data != null && filterCfg != null && filterCfg.ContainsKey(wave))
            {
                if (filterCfg[wave].Contains(data.iHeroQuanlity))
                {
                    filtedHeros.Add(tempHeroId);
                }
            }
            else
            {
                filtedHeros.Add(tempHeroId);
            }
        }
        // Fewer than three filtered heroes are padded from the front of the unfiltered list, which
        // may repeat IDs already kept; with three or more, insertNum is not positive and nothing
        // is added.
        int insertNum = 3 - filtedHeros.Count;
        for (int i = 0; i < insertNum; i++)
        {
            filtedHeros.Add(heroIds[i]);
        }
        heroIds = filtedHeros;
        for (int i = 0; i < 3; i++)
        {
            int rand = UnityEngine.Random.Range(0, heroIds.Count - 1);
            randomHeroIds.Add(heroIds[rand]);
            // Each pick is removed by value, so the following draws work on the shorter list.
            heroIds.Remove(heroIds[rand]);
        }
        return randomHeroIds;
    }

    Dictionary<int, Dictionary<int, List<int>>> heroQualitFilter = new Dictionary<int, Dictionary<int, List<int>>>();

    Dictionary<int, List<int>> GetFilterList(int difficult)
    {
        // Builds the table on first use; an unknown difficulty returns null, which makes
        // GetRandomOpponentHeros keep every hero.
        InitHeroQualityFilterTable();
        Dictionary<int, List<int>> ret = null;
        if (heroQualitFilter.ContainsKey(difficult))
        {
            ret = heroQualitFilter[difficult];
        }
        return ret;
    }

    void InitHeroQualityFilterTable()
    {
        // The table is built only once and reused by later calls.
        if (heroQualitFilter.Count > 0)
        {
            return;
        }
        // Maps difficulty to wave to the allowed iHeroQuanlity values, which are compared as they
        // stand.
        Dictionary<int, List<int>> normal = new Dictionary<int, List<int>>();
        normal.Add(1, new List<int>());
        normal[1].Add(21);
        normal[1].Add(22);
        normal.Add(2, new List<int>());
        normal[2].Add(21);
        normal[2].Add(22);
        normal.Add(3, new List<int>());
        normal[3].Add(22);
        normal[3].Add(23);
        normal.Add(4, new List<int>());
        normal[4].Add(23);
        normal.Add(5, new List<int>());
        normal[5].Add(23);
        Dictionary<int, List<int>> hard = new Dictionary<int, List<int>>();
        hard.Add(1, new List<int>());
        hard[1].Add(21);
        hard[1].Add(22);
        hard.Add(2, new List<int>());
        hard[2].Add(21);
        hard[2].Add(22);
        hard.Add(3, new List<int>());
        hard[3].Add(22);
        hard[3].Add(23);
        hard.Add(4, new List<int>());
        hard[4].Add(23);
        hard.Add(5, new List<int>());
        hard[5].Add(23);
        Dictionary<int, List<int>> expert = new Dictionary<int, List<int>>();
        expert.Add(1, new List<int>());
        expert[1].Add(22);
        expert[1].Add(23);
        expert.Add(2, new List<int>());
        expert[2].Add(22);
        expert[2].Add(23);
        expert.Add(3, new List<int>());
        expert[3].Add(23);
        expert.Add(4, new List<int>());
        expert[4].Add(23);
        expert[4].Add(24);
        expert.Add(5, new List<int>());
        expert[5].Add(23);
        expert[5].Add(24);
        Dictionary<int, List<int>> night = new Dictionary<int, List<int>>();
        night.Add(1, new List<int>());
        night[1].Add(23);
        night.Add(2, new List<int>());
        night[2].Add(23);
        night.Add(3, new List<int>());
        night[3].Add(23);
        night[3].Add(24);
        night.Add(4, new List<int>());
        night[4].Add(23);
        night[4].Add(24);
        night.Add(5, new List<int>());
        night[5].Add(24);
        // Keys 1 through 4 match the difficulty values passed to GetFilterList.
        heroQualitFilter.Add(1, normal);
        heroQualitFilter.Add(2, hard);
        heroQualitFilter.Add(3, expert);
        heroQualitFilter.Add(4, night);
    }
}
