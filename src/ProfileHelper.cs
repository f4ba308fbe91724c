using System.Collections.Generic;
using System.IO;
using RESINFO;
using UnityEngine;

/// <summary>
/// The owner of the design tables: LoadTables reads each table the getters serve from
/// StreamingAssets/&lt;table class&gt;.bytes (ResourceManager.GetTDRData) once, at the start, and the
/// getters hand out its rows. A table without a file is empty, so its getters find nothing.
/// </summary>
public class ProfileHelper : Singleton<ProfileHelper>
{
    /// <summary>Daily tasks are indexed by type 0..63 (TaskProfile.MAX_DAILY_TASK).</summary>
    public const int MAX_DAILY_TASK = 64;

    private bool m_Loaded;

    private Dictionary<int, ItemData> m_ItemDatas = new Dictionary<int, ItemData>();
    private Dictionary<int, EquipData> m_EquipDatas = new Dictionary<int, EquipData>();
    private Dictionary<int, EquipEnhanceData> m_EquipEnhanceDatas = new Dictionary<int, EquipEnhanceData>();
    private Dictionary<int, LevelConfigData> m_LevelConfigs = new Dictionary<int, LevelConfigData>();
    private Dictionary<int, HeroTrialLevelConfigData> m_HeroTrialLevelConfigs = new Dictionary<int, HeroTrialLevelConfigData>();
    private Dictionary<int, MOBADynamicData> m_MOBADynamicDatas = new Dictionary<int, MOBADynamicData>();
    private Dictionary<int, GameConfig> m_GameConfigs = new Dictionary<int, GameConfig>();
    private Dictionary<int, ArenaSkillCDData> m_ArenaSkillCDs = new Dictionary<int, ArenaSkillCDData>();
    private SkillLevelData[] m_SkillLevelDatas = new SkillLevelData[0];
    private Dictionary<int, SkillUpData> m_SkillUpDatas = new Dictionary<int, SkillUpData>();
    private Dictionary<int, LevelEnemyData> m_LevelEnemyDatas = new Dictionary<int, LevelEnemyData>();
    private MonsterData[] m_MonsterDatas = new MonsterData[0];
    private UnlockSysData[] m_UnlockSysDatas = new UnlockSysData[0];
    private Dictionary<int, CharBaseData> m_CharBaseDatas = new Dictionary<int, CharBaseData>();
    private DurabilityData[] m_DurabilityDatas = new DurabilityData[0];
    private EvolutionData[] m_EvolutionDatas = new EvolutionData[0];
    private Dictionary<int, CharAdvanceSkill> m_CharAdvanceSkills = new Dictionary<int, CharAdvanceSkill>();
    private Dictionary<int, CharAdvanceData> m_CharAdvanceDatas = new Dictionary<int, CharAdvanceData>();
    private AttributeConvertData[] m_AttributeConvertDatas = new AttributeConvertData[0];
    private DailyTaskData[] m_DailyTasks = new DailyTaskData[MAX_DAILY_TASK];
    private DailyEnergyData[] m_DailyEnergyDatas = new DailyEnergyData[0];
    private Dictionary<int, NormalTaskData> m_NormalTasks = new Dictionary<int, NormalTaskData>();
    private FreshmanCarnival[] m_FreshmanCarnivals = new FreshmanCarnival[0];
    private Happy7Day[] m_Happy7Days = new Happy7Day[0];
    private AllConditionActivity[] m_AllConditionActivities = new AllConditionActivity[0];
    private Dictionary<int, ActivitySettingData> m_ActivitySettings = new Dictionary<int, ActivitySettingData>();
    private Dictionary<int, ActivityStartEndData> m_ActivityStartEnds = new Dictionary<int, ActivityStartEndData>();
    private LimitActivitySetting[] m_LimitActivitySettings = new LimitActivitySetting[0];
    private LimitActivityQuestrewards[] m_LimitActivityQuestrewards = new LimitActivityQuestrewards[0];
    private BloodRobotData[] m_BloodRobotDatas = new BloodRobotData[0];
    private ActivityBonusData[] m_ActivityBonusDatas = new ActivityBonusData[0];
    private DiamondPackage[] m_DiamondPackages = new DiamondPackage[0];
    private Dictionary<int, SummonConfigData> m_SummonConfigs = new Dictionary<int, SummonConfigData>();
    private Dictionary<int, DropConfigData> m_DropConfigs = new Dictionary<int, DropConfigData>();
    private Dictionary<int, DropReviseData> m_DropRevises = new Dictionary<int, DropReviseData>();
    private ExchangeActivity[] m_ExchangeActivities = new ExchangeActivity[0];
    private CheerupBonus[] m_CheerupBonuses = new CheerupBonus[0];
    private Dictionary<int, WorldMonsterData> m_WorldMonsterDatas = new Dictionary<int, WorldMonsterData>();
    private Dictionary<int, GuildBossData> m_GuildBossDatas = new Dictionary<int, GuildBossData>();
    private Dictionary<int, AchievementsData> m_AchievementsDatas = new Dictionary<int, AchievementsData>();
    private WorldBossData[] m_WorldBossDatas = new WorldBossData[0];
    private Dictionary<int, AbyssModeData> m_AbyssModeDatas = new Dictionary<int, AbyssModeData>();
    private AbyssModeEnemiesData[] m_AbyssModeEnemiesDatas = new AbyssModeEnemiesData[0];
    private Dictionary<int, ClanSkillData> m_ClanSkillDatas = new Dictionary<int, ClanSkillData>();
    private Dictionary<int, GuildDonateData> m_GuildDonateDatas = new Dictionary<int, GuildDonateData>();
    private Dictionary<int, VIPConfigData> m_VIPConfigs = new Dictionary<int, VIPConfigData>();
    private Dictionary<int, SuperVIPConfigData> m_SuperVIPConfigs = new Dictionary<int, SuperVIPConfigData>();
    private BanStrings[] m_BanStrings = new BanStrings[0];
    private ServerStatusListData[] m_ServerStatusList = new ServerStatusListData[0];
    private GameTipsData[] m_GameTipsDatas = new GameTipsData[0];

    /// <summary>Reads the rows of table T from StreamingAssets/T.bytes; no file gives no rows.</summary>
    public static T[] LoadTable<T>() where T : tsf4g_csharp_interface, new()
    {
        string path = ResourceManager.GetTDRDataPath(typeof(T).Name);
        if (!File.Exists(path))
        {
            return new T[0];
        }
        return ResourceManager.GetTDRData<T>(File.ReadAllBytes(path));
    }

    private static Dictionary<int, T> ByKey<T>(T[] rows, System.Func<T, int> key)
    {
        Dictionary<int, T> dict = new Dictionary<int, T>();
        foreach (T row in rows)
        {
            dict[key(row)] = row;
        }
        return dict;
    }

    private static T Find<T>(Dictionary<int, T> dict, int id) where T : class
    {
        T row;
        return dict.TryGetValue(id, out row) ? row : null;
    }

    /// <summary>Loads every table the getters serve; later calls do nothing.</summary>
    public void LoadTables()
    {
        if (m_Loaded)
        {
            return;
        }
        m_Loaded = true;

        m_ItemDatas = ByKey(LoadTable<ItemData>(), r => r.iID);
        m_EquipDatas = ByKey(LoadTable<EquipData>(), r => r.iID);
        m_EquipEnhanceDatas = ByKey(LoadTable<EquipEnhanceData>(), r => r.iID);
        m_LevelConfigs = ByKey(LoadTable<LevelConfigData>(), r => r.iID);
        m_HeroTrialLevelConfigs = ByKey(LoadTable<HeroTrialLevelConfigData>(), r => r.iID);
        m_MOBADynamicDatas = ByKey(LoadTable<MOBADynamicData>(), r => r.iLevel);
        m_GameConfigs = ByKey(LoadTable<GameConfig>(), r => r.iID);
        m_ArenaSkillCDs = ByKey(LoadTable<ArenaSkillCDData>(), r => r.iId);
        m_SkillLevelDatas = LoadTable<SkillLevelData>();
        m_SkillUpDatas = ByKey(LoadTable<SkillUpData>(), r => r.iIndex);
        m_LevelEnemyDatas = ByKey(LoadTable<LevelEnemyData>(), r => r.iID);
        m_MonsterDatas = LoadTable<MonsterData>();
        m_UnlockSysDatas = LoadTable<UnlockSysData>();
        m_CharBaseDatas = ByKey(LoadTable<CharBaseData>(), r => r.iID);
        m_DurabilityDatas = LoadTable<DurabilityData>();
        m_EvolutionDatas = LoadTable<EvolutionData>();
        m_CharAdvanceSkills = ByKey(LoadTable<CharAdvanceSkill>(), r => r.iID);
        m_CharAdvanceDatas = ByKey(LoadTable<CharAdvanceData>(), r => r.iID);
        m_AttributeConvertDatas = LoadTable<AttributeConvertData>();

        // Every daily slot holds a row, blank when the table has none for it (TaskProfile reads
        // all 64 without a null check).
        for (int i = 0; i < MAX_DAILY_TASK; i++)
        {
            m_DailyTasks[i] = new DailyTaskData();
        }
        foreach (DailyTaskData row in LoadTable<DailyTaskData>())
        {
            if (row.iID >= 0 && row.iID < MAX_DAILY_TASK)
            {
                m_DailyTasks[row.iID] = row;
            }
        }
        m_DailyEnergyDatas = LoadTable<DailyEnergyData>();
        m_NormalTasks = ByKey(LoadTable<NormalTaskData>(), r => r.iNormalTaskID);
        m_FreshmanCarnivals = LoadTable<FreshmanCarnival>();
        m_Happy7Days = LoadTable<Happy7Day>();
        m_AllConditionActivities = LoadTable<AllConditionActivity>();
        m_ActivitySettings = ByKey(LoadTable<ActivitySettingData>(), r => r.iActivityID);
        m_ActivityStartEnds = ByKey(LoadTable<ActivityStartEndData>(), r => r.nActivityID);
        m_LimitActivitySettings = LoadTable<LimitActivitySetting>();
        m_LimitActivityQuestrewards = LoadTable<LimitActivityQuestrewards>();
        m_BloodRobotDatas = LoadTable<BloodRobotData>();
        m_ActivityBonusDatas = LoadTable<ActivityBonusData>();
        m_DiamondPackages = LoadTable<DiamondPackage>();

        m_SummonConfigs = ByKey(LoadTable<SummonConfigData>(), r => r.iSummonID);
        m_DropConfigs = ByKey(LoadTable<DropConfigData>(), r => r.wID);
        m_DropRevises = ByKey(LoadTable<DropReviseData>(), r => r.iDropID);
        m_ExchangeActivities = LoadTable<ExchangeActivity>();

        m_CheerupBonuses = LoadTable<CheerupBonus>();
        m_WorldMonsterDatas = ByKey(LoadTable<WorldMonsterData>(), r => r.iID);
        m_GuildBossDatas = ByKey(LoadTable<GuildBossData>(), r => r.iID);
        m_AchievementsDatas = ByKey(LoadTable<AchievementsData>(), r => r.iID);
        m_WorldBossDatas = LoadTable<WorldBossData>();
        m_AbyssModeDatas = ByKey(LoadTable<AbyssModeData>(), r => r.iFloor);
        m_AbyssModeEnemiesDatas = LoadTable<AbyssModeEnemiesData>();
        m_ClanSkillDatas = ByKey(LoadTable<ClanSkillData>(), r => r.iID);
        m_GuildDonateDatas = ByKey(LoadTable<GuildDonateData>(), r => r.iID);

        m_VIPConfigs = ByKey(LoadTable<VIPConfigData>(), r => r.iVIPModeID);
        m_SuperVIPConfigs = ByKey(LoadTable<SuperVIPConfigData>(), r => r.iSVIPModeID);
        m_BanStrings = LoadTable<BanStrings>();
        m_ServerStatusList = LoadTable<ServerStatusListData>();
        m_GameTipsDatas = LoadTable<GameTipsData>();
    }

    public ServerStatusListData[] getServerStatusList()
    {
        return m_ServerStatusList;
    }

    /// <summary>The menu hints (main-menu tips by module, type and level).</summary>
    public GameTipsData[] GetGameTipsDatas()
    {
        return m_GameTipsDatas;
    }

    // ---- items, equipment, levels ----

    public ItemData getItemData(int id)
    {
        return Find(m_ItemDatas, id);
    }

    public EquipData getEquipData(int id)
    {
        return Find(m_EquipDatas, id);
    }

    public EquipEnhanceData GetEquipChantData(int id)
    {
        return Find(m_EquipEnhanceDatas, id);
    }

    public LevelConfigData getLevelConfig(int id)
    {
        return Find(m_LevelConfigs, id);
    }

    /// <summary>A trial level's stage row: id is the level id times 10 plus the stage (from 1).</summary>
    public HeroTrialLevelConfigData getHeroTrialLevelConfig(int levelID, int stage)
    {
        return Find(m_HeroTrialLevelConfigs, levelID * 10 + stage);
    }

    /// <summary>
    /// A MOBA soldier's stats at this level: melee soldiers take the iSr* columns, ranged ones the
    /// iLr* columns (all 0 when the level has no row).
    /// </summary>
    public MonsterData getMOBASoldierData(int level, bool melee)
    {
        MOBADynamicData d = new MOBADynamicData();
        getMOBALevelData(level, ref d);
        return new MonsterData
        {
            fHp = melee ? d.iSrHP : d.iLrHP,
            fPhysicsAttack = melee ? d.iSrATK : d.iLrATK,
            fMagicPower = melee ? d.iSrPOW : d.iLrPOW,
            fPhysicsArmor = melee ? d.iSrARMOR : d.iLrARMOR,
            fMagicResistance = melee ? d.iSrRESIS : d.iLrRESIS,
            iLevel = level,
        };
    }

    /// <summary>Fills data with the MOBA row of the given level; leaves it as it is when there is none.</summary>
    public void getMOBALevelData(int level, ref MOBADynamicData data)
    {
        MOBADynamicData row = Find(m_MOBADynamicDatas, level);
        if (row != null)
        {
            data = row;
        }
    }

    public GameConfig GetConfigDataById(int id)
    {
        return Find(m_GameConfigs, id);
    }

    public float GetArenaSkillCD(int skillID)
    {
        ArenaSkillCDData row = Find(m_ArenaSkillCDs, skillID);
        return row != null ? row.fCd : 0f;
    }

    /// <summary>The level rows of one skill slot, in level order.</summary>
    private List<SkillLevelData> getSkillLevels(int skillSlot)
    {
        List<SkillLevelData> list = new List<SkillLevelData>(System.Array.FindAll(m_SkillLevelDatas, row => row.iIndex == skillSlot));
        list.Sort((a, b) => a.iSkillLevel.CompareTo(b.iSkillLevel));
        return list;
    }

    /// <summary>Gold to raise a skill slot: entry levelIdx of its level rows (level 1 is entry 0).</summary>
    public int getSkillCost(int skillSlot, int levelIdx)
    {
        List<SkillLevelData> list = getSkillLevels(skillSlot);
        return (levelIdx >= 0 && levelIdx < list.Count) ? list[levelIdx].iCosts : 0;
    }

    /// <summary>Hero level that entry levelIdx of a skill slot's level rows asks for.</summary>
    public int getSkillHeroNeedLevel(int skillSlot, int levelIdx)
    {
        List<SkillLevelData> list = getSkillLevels(skillSlot);
        return (levelIdx >= 0 && levelIdx < list.Count) ? list[levelIdx].iHeroLevel : 0;
    }

    /// <summary>
    /// The monsters of a level: the level's enemy row (LevelConfigData.iEnemy1) holds a monster
    /// id per zone and wave; seq2resDict maps zone*10+wave to it and resPathDict maps the
    /// monster id to its resource id (MonsterData.iResID).
    /// </summary>
    public void getLevelMonsterDictionary(int levelID, ref Dictionary<int, int> resPathDict, ref Dictionary<int, int> seq2resDict)
    {
        LevelConfigData level = getLevelConfig(levelID);
        getEnemyMonsterDictionary(level != null ? level.iEnemy1 : 0, ref resPathDict, ref seq2resDict);
    }

    /// <summary>The monsters of an enemy row (LevelEnemyData), as getLevelMonsterDictionary.</summary>
    public void getEnemyMonsterDictionary(int enemyID, ref Dictionary<int, int> resPathDict, ref Dictionary<int, int> seq2resDict)
    {
        LevelEnemyData enemy = Find(m_LevelEnemyDatas, enemyID);
        if (enemy == null)
        {
            return;
        }
        byte[][] waves = { enemy.szWave1_1, enemy.szWave1_2, enemy.szWave1_3, enemy.szWave2_1, enemy.szWave2_2,
            enemy.szWave2_3, enemy.szWave3_1, enemy.szWave3_2, enemy.szWave3_3 };
        for (int i = 0; i < waves.Length; i++)
        {
            int monsterId;
            if (!int.TryParse(StringUtility.UTF8BytesToString(ref waves[i]), out monsterId) || monsterId <= 0)
            {
                continue;
            }
            seq2resDict[(i / 3 + 1) * 10 + i % 3 + 1] = monsterId;
            MonsterData monster = System.Array.Find(m_MonsterDatas, r => r.iID == monsterId);
            if (monster != null)
            {
                resPathDict[monsterId] = monster.iResID;
            }
        }
    }

    public MonsterData[] getMonsterDatas()
    {
        return m_MonsterDatas;
    }

    /// <summary>Unlock condition kinds of UnlockSysData: a player level, or a finished stage.</summary>
    public const int UNLOCK_COND_PLAYER_LEVEL = 1;
    public const int UNLOCK_COND_LEVEL_FINISHED = 2;

    /// <summary>The mode that finishing the level unlocks, 0 for none.</summary>
    public int getUnlockModeIDInLevel(int levelID)
    {
        UnlockSysData row = System.Array.Find(m_UnlockSysDatas, r => r.iUnlockCondition == UNLOCK_COND_LEVEL_FINISHED && r.iUnlockPara == levelID);
        return row != null ? row.iModeID : 0;
    }

    private UnlockSysData getUnlockSysData(GAME_FUNCTION_TYPE type)
    {
        return System.Array.Find(m_UnlockSysDatas, row => row.iModeID == (int)type);
    }

    /// <summary>The parameter of a function's unlock condition (e.g. the player level), 0 when it has none.</summary>
    public int getGameFunctionUnlockParam(GAME_FUNCTION_TYPE type)
    {
        UnlockSysData row = getUnlockSysData(type);
        return row != null ? row.iUnlockPara : 0;
    }

    // ---- heroes ----

    /// <summary>A hero at a star: id is the hero id times 10 plus the star.</summary>
    public CharBaseData getCharBaseDataById(int id)
    {
        return Find(m_CharBaseDatas, id);
    }

    public CharBaseData getCharBaseData(int heroId, int star)
    {
        return getCharBaseDataById(heroId * 10 + star);
    }

    public CharBaseData getCharBaseDataByHeroIdAndStar(int heroId, int star)
    {
        return getCharBaseDataById(heroId * 10 + star);
    }

    public CharBaseData getCharBaseDataWithStar(int heroId, int star)
    {
        return getCharBaseDataById(heroId * 10 + star);
    }

    /// <summary>Every hero of the hero table, with the lowest star it has a row for (the star it is summoned at).</summary>
    public Dictionary<int, int> GetCanSummonHeroList()
    {
        Dictionary<int, int> heroes = new Dictionary<int, int>();
        foreach (int id in m_CharBaseDatas.Keys)
        {
            int heroId = id / 10;
            int star = id % 10;
            if (!heroes.ContainsKey(heroId) || star < heroes[heroId])
            {
                heroes[heroId] = star;
            }
        }
        return heroes;
    }

    public IEnumerable<int> GetCanSummonHeroIdList()
    {
        return GetCanSummonHeroList().Keys;
    }

    /// <summary>The energy cap of a hero of the given star (DurabilityData).</summary>
    public int GetBaseEnergyMax(int star)
    {
        DurabilityData row = System.Array.Find(m_DurabilityDatas, r => r.iStar == star);
        return row != null ? row.iMaxDurability : 0;
    }

    public EvolutionData getEvolutionData(int category, int star)
    {
        return System.Array.Find(m_EvolutionDatas, row => row.iHeroID == category && row.iEvoLv == star);
    }

    /// <summary>Souls that summon a hero: the piece count of each of its evolution rows, with the star it reaches.</summary>
    public Dictionary<int, int> GetSummonSouls(int heroId)
    {
        Dictionary<int, int> souls = new Dictionary<int, int>();
        foreach (EvolutionData row in m_EvolutionDatas)
        {
            if (row.iHeroID == heroId)
            {
                souls[row.iSumDebris] = row.iEvoLv;
            }
        }
        return souls;
    }

    public CharAdvanceSkill GetCharAdvanceSkill(int id)
    {
        return Find(m_CharAdvanceSkills, id);
    }

    public CharAdvanceData GetCharAdvanceData(int id)
    {
        return Find(m_CharAdvanceDatas, id);
    }

    /// <summary>Slot i (0..5) of a skill's parameter row: type, base value, growth per level.</summary>
    private bool getSkillUpParam(int skillId, int i, out int type, out float data, out float grow)
    {
        type = 0;
        data = 0f;
        grow = 0f;
        SkillUpData row = Find(m_SkillUpDatas, skillId);
        if (row == null)
        {
            return false;
        }
        switch (i)
        {
            case 0: type = row.iParam1Type; data = row.fParam1Data; grow = row.fParam1Up; break;
            case 1: type = row.iParam2Type; data = row.fParam2Data; grow = row.fParam2Up; break;
            case 2: type = row.iParam3Type; data = row.fParam3Data; grow = row.fParam3Up; break;
            case 3: type = row.iParam4Type; data = row.fParam4Data; grow = row.fParam4Up; break;
            case 4: type = row.iParam5Type; data = row.fParam5Data; grow = row.fParam5Up; break;
            case 5: type = row.iParam6Type; data = row.fParam6Data; grow = row.fParam6Up; break;
            default: return false;
        }
        return type != 0;
    }

    /// <summary>The buff a skill's hits give: its parameter row's skill type names it (EBT_NONE when none).</summary>
    public EBufferType GetSkillBufferType(int skillId)
    {
        SkillUpData row = Find(m_SkillUpDatas, skillId);
        EBufferType type;
        if (row == null || !System.Enum.TryParse(StringUtility.UTF8BytesToString(ref row.szSkillType), out type))
            return EBufferType.EBT_NONE;
        return type;
    }

    /// <summary>The name of a set parameter slot (its type number as text), empty when the slot is unused.</summary>
    public string GetSUD_ParamName(int skillId, int i)
    {
        int type; float data, grow;
        return getSkillUpParam(skillId, i, out type, out data, out grow) ? type.ToString() : string.Empty;
    }

    public float GetSUD_ParamData(int skillId, int i)
    {
        int type; float data, grow;
        getSkillUpParam(skillId, i, out type, out data, out grow);
        return data;
    }

    public float GetSUD_ParamGrow(int skillId, int i)
    {
        int type; float data, grow;
        getSkillUpParam(skillId, i, out type, out data, out grow);
        return grow;
    }

    /// <summary>The effect of a slot as its number in text (PropertyItem parses it as SkillPropertyAddEnum).</summary>
    public string GetSUD_ParamEffectType(int skillId, int i)
    {
        int type; float data, grow;
        getSkillUpParam(skillId, i, out type, out data, out grow);
        return type.ToString();
    }

    /// <summary>
    /// Converts the three base attributes into one property: each times its ratio in the row named
    /// after the property (AttributeConvertData.szAttribute, e.g. "HP" for eCPT_HP), plus the
    /// hero type's own attribute (typeBase) times the main ratio.
    /// </summary>
    public float attr2proper(ConvertPropertyType type, float str, float dex, float wit, float typeBase, int heroType)
    {
        string name = type.ToString().Replace("eCPT_", "");
        foreach (AttributeConvertData row in m_AttributeConvertDatas)
        {
            if (StringUtility.UTF8BytesToString(ref row.szAttribute) == name)
            {
                return str * row.fStrValue + dex * row.fDexValue + wit * row.fWitValue + typeBase * row.fMainValue;
            }
        }
        return 0f;
    }

    // ---- tasks and activities ----

    /// <summary>The daily task of a type 0..63 (a blank row when the table has none), null outside.</summary>
    public DailyTaskData GetDailyTask(uint taskType)
    {
        return taskType < MAX_DAILY_TASK ? m_DailyTasks[taskType] : null;
    }

    public int GetDailyEnergyTaskCount()
    {
        return m_DailyEnergyDatas.Length;
    }

    public DailyEnergyData GetDailyEnergyTask(uint id)
    {
        return System.Array.Find(m_DailyEnergyDatas, row => row.iDailyEnergyID == id);
    }

    public NormalTaskData GetNormalTask(ushort id)
    {
        return Find(m_NormalTasks, id);
    }

    public FreshmanCarnival getFreshmanCarnivalData(ushort taskID)
    {
        return System.Array.Find(m_FreshmanCarnivals, row => row.iTaskID == taskID);
    }

    /// <summary>The carnival tasks of one day tab (iUnlockDateID) and sub tab (iSubTaskID), in table order.</summary>
    public List<FreshmanCarnival> getFreshmanCarnivalDataArray(int day, int subType)
    {
        return new List<FreshmanCarnival>(System.Array.FindAll(m_FreshmanCarnivals, row => row.iUnlockDateID == day && row.iSubTaskID == subType));
    }

    public Happy7Day GetHappy7DayDataFromTaskID(int groupID, ushort taskID)
    {
        return System.Array.Find(m_Happy7Days, row => row.iGroupID == groupID && row.iTaskID == taskID);
    }

    public AllConditionActivity GetAllConditionCfg(int groupID, ushort taskID)
    {
        return System.Array.Find(m_AllConditionActivities, row => row.iGroupID == groupID && row.iTaskID == taskID);
    }

    public ActivitySettingData getActivitySettingData(int activityID)
    {
        return Find(m_ActivitySettings, activityID);
    }

    public ActivityStartEndData getActivityStartEndData(int activityID)
    {
        return Find(m_ActivityStartEnds, activityID);
    }

    /// <summary>The begin time stamp of an activity, 0 when it has no row.</summary>
    public int getActivityStartTime(int activityID)
    {
        ActivityStartEndData row = getActivityStartEndData(activityID);
        return row != null ? row.iBeginTime : 0;
    }

    /// <summary>The step of each day of the limited-time activity: day d (from 1) is entry d-1.</summary>
    public List<int> GetLimitActivityDay2Step()
    {
        List<int> steps = new List<int>();
        foreach (LimitActivitySetting row in m_LimitActivitySettings)
        {
            steps.Add(row.iStepID);
        }
        return steps;
    }

    public List<LimitActivityQuestrewards> GetLimitActivityStepRewardsConfig(int stepID)
    {
        return new List<LimitActivityQuestrewards>(System.Array.FindAll(m_LimitActivityQuestrewards, row => row.iStepID == stepID));
    }

    /// <summary>The robot of a blood-battle wave: the row for the player level whose id is difficulty*10+wave.</summary>
    public BloodRobotData GetBloodRobotCfg(int playerLevel, int difficulty, int wave)
    {
        return System.Array.Find(m_BloodRobotDatas, row => row.iLevel == playerLevel && row.iID == difficulty * 10 + wave);
    }

    /// <summary>The first-purchase reward: the bonus row of the first-charge activity.</summary>
    public ActivityBonusData GetFirstPurchaseConfig()
    {
        return System.Array.Find(m_ActivityBonusDatas, row => row.iActivityID == (int)ACTIVITY_TYPE.ACTIVITY_FIRST_CHARGE);
    }

    /// <summary>The diamond packages the purchase screen sells.</summary>
    public DiamondPackage[] GetDiamondPackages()
    {
        return m_DiamondPackages;
    }

    // ---- summon and drops ----

    public SummonConfigData GetSummonConfigData(int id)
    {
        return Find(m_SummonConfigs, id);
    }

    public DropConfigData GetDropConfigData(int id)
    {
        return Find(m_DropConfigs, id);
    }

    /// <summary>The revise rules of a drop, by the drop id they revise.</summary>
    public DropReviseData GetDropReviseData(int dropID)
    {
        return Find(m_DropRevises, dropID);
    }

    // ---- guild and world ----

    /// <summary>Cheer reward entry index (0 is the first row).</summary>
    public CheerupBonus GetCheerupBonus(int index)
    {
        return (index >= 0 && index < m_CheerupBonuses.Length) ? m_CheerupBonuses[index] : null;
    }

    public WorldMonsterData GetWorldMonsterData(int id)
    {
        return Find(m_WorldMonsterDatas, id);
    }

    public GuildBossData getGuildBossData(int id)
    {
        return Find(m_GuildBossDatas, id);
    }

    public AchievementsData getAchievementsData(int id)
    {
        return Find(m_AchievementsDatas, id);
    }

    /// <summary>The world boss (the table's first row).</summary>
    public WorldBossData getWorldBossData()
    {
        return m_WorldBossDatas.Length > 0 ? m_WorldBossDatas[0] : null;
    }

    public AbyssModeData getAbyssModeData(int floor)
    {
        return Find(m_AbyssModeDatas, floor);
    }

    public List<AbyssModeEnemiesData> GetAbyssModeEnemiesDataByRange(int startID, int endID)
    {
        return new List<AbyssModeEnemiesData>(System.Array.FindAll(m_AbyssModeEnemiesDatas, row => row.iID >= startID && row.iID <= endID));
    }

    public ClanSkillData GetClanSkillData(int id)
    {
        return Find(m_ClanSkillDatas, id);
    }

    /// <summary>Exp a guild skill needs for a level 1..5, 0 past the last.</summary>
    public int GetClanSKillExp(ClanSkillData data, int level)
    {
        if (data == null) return 0;
        switch (level)
        {
            case 1: return data.iLevel1EXP;
            case 2: return data.iLevel2EXP;
            case 3: return data.iLevel3EXP;
            case 4: return data.iLevel4EXP;
            case 5: return data.iLevel5EXP;
            default: return 0;
        }
    }

    /// <summary>The value of a guild skill at a level 1..5 (times 100), 0 outside.</summary>
    public int GetClanSKillValue(ClanSkillData data, int level)
    {
        if (data == null) return 0;
        switch (level)
        {
            case 1: return data.iLevel1Skill;
            case 2: return data.iLevel2Skill;
            case 3: return data.iLevel3Skill;
            case 4: return data.iLevel4Skill;
            case 5: return data.iLevel5Skill;
            default: return 0;
        }
    }

    public GuildDonateData GetGuildDonateData(int id)
    {
        return Find(m_GuildDonateDatas, id);
    }

    // ---- VIP and texts ----

    /// <summary>The highest VIP level of the VIP table (iVIP0..iVIP15).</summary>
    public int GetVIPLevelCount()
    {
        return 15;
    }

    public int GetVIPValueByTypeAndLevel(VIP_RIGHT_TYPE type, int level)
    {
        VIPConfigData row = Find(m_VIPConfigs, (int)type);
        if (row == null) return 0;
        int[] values = { row.iVIP0, row.iVIP1, row.iVIP2, row.iVIP3, row.iVIP4, row.iVIP5, row.iVIP6, row.iVIP7,
            row.iVIP8, row.iVIP9, row.iVIP10, row.iVIP11, row.iVIP12, row.iVIP13, row.iVIP14, row.iVIP15 };
        return (level >= 0 && level < values.Length) ? values[level] : 0;
    }

    /// <summary>The value of a super-VIP right at a super-VIP level 0..8.</summary>
    public float GetSVIPValueByTypeAndLevel(int type, int level)
    {
        SuperVIPConfigData row = Find(m_SuperVIPConfigs, type);
        if (row == null) return 0f;
        float[] values = { row.fVIP0, row.fVIP1, row.fVIP2, row.fVIP3, row.fVIP4, row.fVIP5, row.fVIP6, row.fVIP7, row.fVIP8 };
        return (level >= 0 && level < values.Length) ? values[level] : 0f;
    }

    /// <summary>Replaces every banned word (BanStrings rows) in the text with as many '*'.</summary>
    public string checkBanString(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        foreach (BanStrings row in m_BanStrings)
        {
            byte[][] words = { row.szString1, row.szString2, row.szString3, row.szString4, row.szString5 };
            for (int i = 0; i < words.Length; i++)
            {
                string word = StringUtility.UTF8BytesToString(ref words[i]);
                if (word.Length > 0)
                {
                    text = text.Replace(word, new string('*', word.Length));
                }
            }
        }
        return text;
    }

    /// <summary>The optional guides already shown, one bit per UnforceGuideTypes value, kept in PlayerPrefs.</summary>
    private const string UNFORCE_GUIDE_KEY = "UnforceGuideStep";

    public bool IsUnforceGuideStepUnlocked(UnforceGuideTypes type)
    {
        return (PlayerPrefs.GetInt(UNFORCE_GUIDE_KEY, 0) & (1 << (int)type)) != 0;
    }

    public void SaveUnforceGuideStep(UnforceGuideTypes type)
    {
        PlayerPrefs.SetInt(UNFORCE_GUIDE_KEY, PlayerPrefs.GetInt(UNFORCE_GUIDE_KEY, 0) | (1 << (int)type));
    }

    /// <summary>
    /// The recipe of a compound: the exchange row that gives equipSelfID, its inputs (ids and
    /// counts) put into equipId/equipNum; false when no row gives it.
    /// </summary>
    public bool GetCompoundInfo(ref ExchangeEquips exchange)
    {
        foreach (ExchangeActivity row in m_ExchangeActivities)
        {
            if (row.iExchangedStuffID1 != exchange.equipSelfID)
            {
                continue;
            }
            int[] ids = { row.iStuffID1, row.iStuffID2, row.iStuffID3 };
            int[] nums = { row.iStuffNum1, row.iStuffNum2, row.iStuffNum3 };
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] != 0)
                {
                    exchange.equipId.Add(ids[i]);
                    exchange.equipNum.Add(nums[i]);
                }
            }
            return true;
        }
        return false;
    }

    /// <summary>A VIP right at the player's VIP level.</summary>
    public int GetVIPValueByType(VIP_RIGHT_TYPE type)
    {
        return GetVIPValueByTypeAndLevel(type, (int)Singleton<PlayerProfile>.Instance.GetVIPLevel());
    }

    /// <summary>A super-VIP right at the player's super-VIP level (the VIP right UNLOCK_SVIPLEVEL).</summary>
    public float GetSVIPValueByType(SVIP_RIHT_TYPE type)
    {
        return GetSVIPValueByTypeAndLevel((int)type, GetVIPValueByType(VIP_RIGHT_TYPE.UNLOCK_SVIPLEVEL));
    }

    /// <summary>
    /// Whether a game function is open: its unlock row asks for a player level (plus levelOffset,
    /// to ask about a level ahead); a function without a level condition is open.
    /// </summary>
    public bool isGameFunctionUnlocked(GAME_FUNCTION_TYPE type, int levelOffset = 0)
    {
        UnlockSysData row = getUnlockSysData(type);
        if (row == null || row.iUnlockCondition != UNLOCK_COND_PLAYER_LEVEL)
        {
            return true;
        }
        return Singleton<PlayerProfile>.Instance.getLevel() + levelOffset >= row.iUnlockPara;
    }

    /// <summary>The hero's combat power, as its profile computes it.</summary>
    public int getHeroPower(HeroProfile hero)
    {
        return (int)hero.combatPower;
    }
}
