using System;
using System.Collections.Generic;

/// <summary>
/// The player's own data as the server sends it (reply handlers fill the m_ fields): level,
/// currencies, heroes, guide step, month cards, tower progress; and the checks screens make on it.
/// Items are counted from the bag in CDataPool; table rows come from ProfileHelper.
/// </summary>
public class PlayerProfile : Singleton<PlayerProfile>
{
    public string m_Name = string.Empty;
    public uint m_Level = 1;
    public uint m_CacheLevel = 1;
    public int m_VIPLevel;
    public uint m_Gold;
    public uint m_Diamond;
    public uint m_ArenaCoin;
    public uint m_MobaCoin;
    public uint m_BloodCoin;
    public uint m_TeamCoin;
    public uint m_WorldbossCoin;
    public uint m_VValue;
    public uint m_ClanCoin;
    public uint m_TopArenaCoin;
    public uint m_ContestCoin;
    public uint m_SkillPoint;
    /// <summary>Stamina; a normal level costs its iCost of it.</summary>
    public uint m_Physical;
    public uint m_GuideStep;
    public uint m_UseCheerCount;

    /// <summary>Owned heroes by hero id.</summary>
    public Dictionary<int, HeroProfile> m_Heroes = new Dictionary<int, HeroProfile>();
    Dictionary<BLOOD_COPY_DIFFICULTY, HERO_GUID_t[]> bloodBattleHeroes = new Dictionary<BLOOD_COPY_DIFFICULTY, HERO_GUID_t[]>();
    TaskProfile taskProfile = new TaskProfile();
    MissionProfile missionProfile = new MissionProfile();
    GuildBossInfo guildBossInfo = new GuildBossInfo();

    public MonthCardInfo MonthCardInfo = new MonthCardInfo();
    public GCTowerInfo TowerInfo = new GCTowerInfo();
    public DateTime LateBonusEnd;
    public int SelectedHeroId;
    public int ChapterFinishLevel;
    public int UnlcokModelFinishLevel;
    public int LastBattleLevel;
    public bool IsGradeUp;
    public bool IsSkillUnlock;
    public bool IsNeedRotateCamera;
    public bool WorldClanCraftOpenHint;
    public bool IsInPreviewCompoundState { get; set; }
    public bool IsHavePreviewPopup { get; set; }

    /// <summary>The guide step from which the tutorial counts as finished.</summary>
    public const uint GUIDE_FINISHED_STEP = 40;

    public string GetName() { return m_Name; }
    public uint getLevel() { return m_Level; }
    public int GetVIPLevel() { return m_VIPLevel; }
    public uint getGold() { return m_Gold; }
    public uint getDiamond() { return m_Diamond; }
    public uint getArenaCoin() { return m_ArenaCoin; }
    public uint getMobaCoin() { return m_MobaCoin; }
    public uint getBloodCoin() { return m_BloodCoin; }
    public uint getTeamCoin() { return m_TeamCoin; }
    public uint getWorldbossCoin() { return m_WorldbossCoin; }
    public uint getVValue() { return m_VValue; }
    public uint getClanCoin() { return m_ClanCoin; }
    public uint getTopArenaCoin() { return m_TopArenaCoin; }
    public uint getContestCoin() { return m_ContestCoin; }
    public uint getSkillPoint() { return m_SkillPoint; }
    public uint getUseCheerCount() { return m_UseCheerCount; }
    public TaskProfile getTaskProfile() { return taskProfile; }
    public MissionProfile getMissionProfile() { return missionProfile; }
    public GuildBossInfo GetGuildBossInfo() { return guildBossInfo; }

    /// <summary>Remembers the level, so a later level-up can be told (getCacheLevel).</summary>
    public void CacheLevel() { m_CacheLevel = m_Level; }
    public uint getCacheLevel() { return m_CacheLevel; }

    public uint getGuideStep() { return m_GuideStep; }

    /// <summary>Moves the guide step forward; an earlier step never replaces a later one.</summary>
    public void setGuideStep(uint step)
    {
        if (step > m_GuideStep)
            m_GuideStep = step;
    }

    public void forceSetGuideStep(uint step) { m_GuideStep = step; }

    public bool isGuideFinished() { return m_GuideStep >= GUIDE_FINISHED_STEP; }

    /// <summary>The owned hero of this id, or null.</summary>
    public HeroProfile getHeroProfile(int heroId)
    {
        HeroProfile hero;
        m_Heroes.TryGetValue(heroId, out hero);
        return hero;
    }

    public HeroProfile getHeroById(int heroId) { return getHeroProfile(heroId); }

    public HERO_GUID_t[] getBloodBattleHero(BLOOD_COPY_DIFFICULTY difficulty)
    {
        HERO_GUID_t[] heroes;
        bloodBattleHeroes.TryGetValue(difficulty, out heroes);
        return heroes;
    }

    public void setBloodBattleHero(HERO_GUID_t[] heroes, BLOOD_COPY_DIFFICULTY difficulty)
    {
        bloodBattleHeroes[difficulty] = heroes;
    }

    /// <summary>The bag's slots, as CDataPool keeps them.</summary>
    const int BAG_SLOTS = 512;

    /// <summary>How many of the item (table id) the bag holds, over all its slots.</summary>
    public int getItemCount(int itemId)
    {
        CDataPool pool = CDataPool.GetMe();
        if (pool == null)
            return 0;
        int count = 0;
        for (int i = 0; i < BAG_SLOTS; i++)
        {
            ITEM_INFO item = pool.UserBag_GetItem(i);
            if (item != null && item.m_ItemIndex == (uint)itemId)
                count += item.m_Count;
        }
        return count;
    }

    public bool isItemOwned(int itemId) { return getItemCount(itemId) > 0; }

    /// <summary>Shows the item's icon in icon and its quality frame in frame.</summary>
    public void EquipGoodsIcon(UISprite icon, UISprite frame, int itemId)
    {
        RESINFO.ItemData data = Singleton<ProfileHelper>.Instance.getItemData(itemId);
        if (data == null)
            return;
        if (icon != null)
            icon.spriteName = StringUtility.UTF8BytesToString(ref data.szIconPath);
        if (frame != null)
            frame.spriteName = "Frame_" + data.iQuality;
    }

    /// <summary>
    /// The gold a compound of the item costs (its money price); false when it has no recipe, the
    /// gold falls short or the materials cannot be had (CompoundMenu prompts on false).
    /// </summary>
    public bool GetItemCompoundGold(int itemId, ref int gold)
    {
        ExchangeEquips recipe = new ExchangeEquips(itemId);
        if (!Singleton<ProfileHelper>.Instance.GetCompoundInfo(ref recipe))
            return false;
        RESINFO.ItemData data = Singleton<ProfileHelper>.Instance.getItemData(itemId);
        gold = data != null ? data.iMoneyPrice : 0;
        return getGold() >= (uint)gold && CanItemCompound(itemId);
    }

    /// <summary>True when the bag holds every material of the recipe in the needed count.</summary>
    public bool CaItemCompoundDirectly(int itemId)
    {
        ExchangeEquips recipe = new ExchangeEquips(itemId);
        if (!Singleton<ProfileHelper>.Instance.GetCompoundInfo(ref recipe))
            return false;
        for (int i = 0; i < recipe.equipId.Count; i++)
        {
            if (getItemCount(recipe.equipId[i]) < recipe.equipNum[i])
                return false;
        }
        return true;
    }

    /// <summary>True when the item can be made, compounding missing materials from theirs first.</summary>
    public bool CanItemCompound(int itemId)
    {
        ExchangeEquips recipe = new ExchangeEquips(itemId);
        if (!Singleton<ProfileHelper>.Instance.GetCompoundInfo(ref recipe))
            return false;
        for (int i = 0; i < recipe.equipId.Count; i++)
        {
            if (getItemCount(recipe.equipId[i]) < recipe.equipNum[i] && !CanItemCompound(recipe.equipId[i]))
                return false;
        }
        return true;
    }

    /// <summary>
    /// Where the level stands for the player: finished (has stars), unlocked (first level or its
    /// previous level finished), waiting for the previous level, or not a level at all.
    /// </summary>
    public static LevelLockState GetLevelLockState(int levelId)
    {
        RESINFO.LevelConfigData config = Singleton<ProfileHelper>.Instance.getLevelConfig(levelId);
        if (config == null)
            return LevelLockState.eNoLevel;
        MissionProfile missions = Instance.missionProfile;
        MISSION_INFO mission = missions.GetMission((uint)levelId);
        if (mission != null && mission.m_Star > 0)
            return LevelLockState.eFinished;
        if (config.iPreLevelID != 0)
        {
            MISSION_INFO pre = missions.GetMission((uint)config.iPreLevelID);
            if (pre == null || pre.m_Star == 0)
                return LevelLockState.eNeedFinishPre;
        }
        return LevelLockState.eUnlocked;
    }

    /// <summary>A normal level can be fought when it is open to the player and the stamina covers its cost.</summary>
    public bool CanFightMission(int levelId)
    {
        LevelLockState state = GetLevelLockState(levelId);
        if (state != LevelLockState.eUnlocked && state != LevelLockState.eFinished)
            return false;
        RESINFO.LevelConfigData config = Singleton<ProfileHelper>.Instance.getLevelConfig(levelId);
        if (m_Physical < config.iCost)
        {
            PromptManager.Instance.showPrompt(Localization.Get("UI_TEXT_PHYSICAL_NOT_ENOUGH"));
            return false;
        }
        return true;
    }

    /// <summary>
    /// A hero-trial level can be fought when hero trials are unlocked and the level exists at the
    /// difficulty (0 the first; its row is stage difficulty + 1).
    /// </summary>
    public bool CanFightHeroTrial(short levelId, byte difficulty)
    {
        if (!MenuInterface.CheckIfFunctionUnlock(GAME_FUNCTION_TYPE.FUNCTION_HEROTRIAL, true))
            return false;
        return Singleton<ProfileHelper>.Instance.getHeroTrialLevelConfig(levelId, difficulty + 1) != null;
    }
}
