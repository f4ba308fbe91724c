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
    public int levelProgress;
    public bool InBattle;
    public bool isInGuide;
    public bool BloodAutoMode;
    public bool MobaAutoMode;
    public List<int> HeroIds = new List<int>();
    public int dropGold;
    public DROP_ITEM[] dropItems;
    public int dropItemCount;
    public int getGoldInBattle;
    public List<uint> getItemInBattle = new List<uint>();
    public BattleEndFrom battleEndFrom = BattleEndFrom.eBEF_None;
    public bool battleWin;

    private string battleScene = "";
    private bool[] stars = new bool[3];

    /// <summary>
    /// The scene of the level (the level table's map name); a level without a map name plays in the
    /// first level scene.
    /// </summary>
    public string BattleScene
    {
        get
        {
            if (string.IsNullOrEmpty(battleScene))
            {
                RESINFO.LevelConfigData data = Singleton<ProfileHelper>.Instance.getLevelConfig(levelID);
                if (data != null && data.szMapName != null)
                    battleScene = StringUtility.UTF8BytesToString(ref data.szMapName);
                if (string.IsNullOrEmpty(battleScene))
                    battleScene = "02_Level_grotto";
            }
            return battleScene;
        }
        set { battleScene = value; }
    }

    /// <summary>
    /// Sets up a new battle (from the enter-battle reply): what is fought, and the drops granted.
    /// </summary>
    public void EnterBattle(BattleType type, int level, int gold, DROP_ITEM[] items, int itemCount)
    {
        battleType = type;
        levelID = level;
        battleScene = "";
        dropGold = gold;
        dropItems = items;
        dropItemCount = items != null ? System.Math.Min(itemCount, items.Length) : 0;
        getGoldInBattle = 0;
        getItemInBattle.Clear();
        battleWin = false;
        for (int i = 0; i < stars.Length; i++)
            stars[i] = true;
        InBattle = true;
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
