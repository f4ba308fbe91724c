using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The battle being entered or fought: its kind, level, scene, the heroes taken in, the drops the
/// server granted (split over the spawn points by ssBattleMgr) and what was gained so far. The
/// enter-battle reply fills it through EnterBattle.
/// </summary>
public class BattleManager : Singleton<BattleManager>
{
    public BattleType battleType = BattleType.BATTLE_NORMAL;
    public int levelID;
    public byte levelProgress;
    public bool InBattle;
    /// <summary>A guide battle (the tutorial's, entered from its map; or BATTLE_GUIDE): it can't be lost and its end stays local.</summary>
    public bool isInGuide;
    public bool BloodAutoMode;
    public bool MobaAutoMode;
    public List<int> HeroIds = new List<int>();
    /// <summary>The level's monsters: zone × 10 + wave to monster id.</summary>
    public Dictionary<int, int> seq2resDict = new Dictionary<int, int>();
    /// <summary>Monster id to its resource id.</summary>
    public Dictionary<int, int> resPathDict = new Dictionary<int, int>();
    public int dropGold;
    public DROP_ITEM[] dropItems;
    public int dropItemCount;
    public int getGoldInBattle;
    public List<uint> getItemInBattle = new List<uint>();
    public BattleEndFrom battleEndFrom = BattleEndFrom.eBEF_None;
    public bool battleWin;
    /// <summary>The battle's end has been sent to the server (EndOfLevel).</summary>
    public bool endAsked;

    private string battleScene = "";
    private int battleSceneLevel = -1;
    private bool[] stars = new bool[3];

    /// <summary>
    /// The scene of the level (the level table's map name); a level without a map name plays in the
    /// first level scene.
    /// </summary>
    public string BattleScene
    {
        get
        {
            // Worked out again when the level changed (the tutorial sets levelID directly).
            if (string.IsNullOrEmpty(battleScene) || battleSceneLevel != levelID)
            {
                battleScene = "";
                battleSceneLevel = levelID;
                RESINFO.LevelConfigData data = Singleton<ProfileHelper>.Instance.getLevelConfig(levelID);
                if (data != null && data.szMapName != null)
                    battleScene = StringUtility.UTF8BytesToString(ref data.szMapName);
                if (string.IsNullOrEmpty(battleScene))
                    battleScene = "02_Level_grotto";
            }
            return battleScene;
        }
        set { battleScene = value; battleSceneLevel = levelID; }
    }

    /// <summary>
    /// Sets up a new battle (from the enter-battle reply): what is fought, and the drops granted.
    /// </summary>
    public void EnterBattle(BattleType type, int level, int gold, DROP_ITEM[] items, int itemCount)
    {
        battleType = type;
        isInGuide = type == BattleType.BATTLE_GUIDE;
        levelID = level;
        battleScene = "";
        dropGold = gold;
        dropItems = items;
        dropItemCount = items != null ? System.Math.Min(itemCount, items.Length) : 0;
        getGoldInBattle = 0;
        getItemInBattle.Clear();
        battleWin = false;
        endAsked = false;
        for (int i = 0; i < stars.Length; i++)
            stars[i] = true;
        InBattle = true;
    }

    /// <summary>
    /// Asks the server for a battle of a kind, level and difficulty (CGAskEnterBattle), fought by
    /// the player's heroes; its answer comes back through GCHandler.GameResponseEnterBattle.
    /// </summary>
    public void AskEnterBattle(BattleType type, int level, byte difficulty = 0)
    {
        battleType = type;
        levelID = level;
        levelProgress = difficulty;
        HeroIds = new List<int>(Singleton<PlayerProfile>.Instance.m_Heroes.Keys);
        CGAskEnterBattle req = new CGAskEnterBattle();
        req.SetBattleType((byte)type);
        req.SetLevelID((short)level);
        req.SetDifficulty(difficulty);
        if (type == BattleType.BATTLE_ARENA)
            req.SetOppID(Singleton<ArenaManager>.Instance.GetChallenge_Id());
        NetManager.GetMe().SendCSPacket(req, new CSMsgDelegate(GCHandler.GameResponseEnterBattle));
        MenuLoading.Create("", LoadingType.LoadingType_Network);
    }

    /// <summary>
    /// The server's answer to an enter- or end-battle request (the same reply). Ending (the end was
    /// asked, or the battle stopped running): the drops are the result and the game goes back to
    /// the menu (from the arena, through its result tip). Entering: the level and its drops are set
    /// up (the gold and monsters are the level's, or the hero trial's), and the battle scene loaded.
    /// </summary>
    public void OnBattleReply(GCRetEnterBattle reply)
    {
        if (endAsked || (InBattle && !Interface.GameRunning))
        {
            endAsked = false;
            dropItems = reply.getDropItem();
            dropItemCount = reply.getDropItemCount();
            InBattle = false;
            // The arena's result tip (its reward: the reply's diamond drops) takes the player back
            // (UIArenaHighRank.OnOk).
            if (battleType == BattleType.BATTLE_ARENA)
            {
                int diamonds = 0;
                for (int i = 0; i < dropItemCount; i++)
                    if (dropItems[i].m_ItemIndex == (uint)MULTI_DROP_ITEM_TYPE.MULTI_DROP_ITEM_DIAMOND)
                        diamonds += dropItems[i].m_ItemCount;
                Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_ArenaHighRank, new ArenaHighRankParam(diamonds));
                return;
            }
            Interface.GameRunning = true;
            Application.LoadLevel("MenuScene");
            return;
        }
        int level = (int)reply.GetBattleLevel();
        int gold = 0, enemy = 0;
        if (battleType == BattleType.BATTLE_HERO_TRIAL)
        {
            // A trial's own row: its level and stage levelProgress + 1 (as ssGameWorld looks it up).
            RESINFO.HeroTrialLevelConfigData trial = Singleton<ProfileHelper>.Instance.getHeroTrialLevelConfig(level, levelProgress + 1);
            if (trial != null) { gold = trial.iGold; enemy = trial.iEnemy1; }
        }
        else
        {
            RESINFO.LevelConfigData data = Singleton<ProfileHelper>.Instance.getLevelConfig(level);
            if (data != null) { gold = data.iGold; enemy = data.iEnemy1; }
        }
        EnterBattle(battleType, level, gold, reply.getDropItem(), reply.getDropItemCount());
        seq2resDict.Clear();
        resPathDict.Clear();
        Singleton<ProfileHelper>.Instance.getEnemyMonsterDictionary(enemy, ref resPathDict, ref seq2resDict);
        Interface.GameRunning = true;
        // The popups it was asked from (the level choice, the pause menu's replay) don't go into the battle.
        Singleton<PopupManager>.Instance.ClearAllPopups();
        ssSceneLoader.LoadGameScene(SceneTypeOf(battleType), null, null);
    }

    static ESceneType SceneTypeOf(BattleType type)
    {
        switch (type)
        {
            case BattleType.BATTLE_HERO_TRIAL: return ESceneType.ST_HeroTrial;
            case BattleType.BATTLE_BLOOD_COPY: return ESceneType.ST_BLOOD;
            case BattleType.BATTLE_ARENA: return ESceneType.ST_ARENA;
            case BattleType.BATTLE_TOPARENA: return ESceneType.ST_TOP_ARENA;
            case BattleType.BATTLE_WORLD: return ESceneType.ST_WORLD_BATTLE;
            case BattleType.BATTLE_TOWER: return ESceneType.ST_HUNDREDTOWER_BATTLE;
            case BattleType.BATTLE_WORLD_BOSS: return ESceneType.ST_WORLD_BOSS;
            default: return ESceneType.ST_Game;
        }
    }

    /// <summary>
    /// Marks star condition index (0-2) as kept or lost.
    /// </summary>
    public void SetStar(int index, bool value)
    {
        if (index >= 0 && index < stars.Length)
            stars[index] = value;
    }

    /// <summary>
    /// Stars earned: a won battle gives one per condition kept, a lost one none.
    /// </summary>
    public int GetStar()
    {
        if (!battleWin)
            return 0;
        int n = 0;
        foreach (bool s in stars)
            if (s)
                n++;
        return n;
    }
}
