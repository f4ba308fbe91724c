using System.Collections.Generic;

/// <summary>
/// The arena challenge being fought: both line-ups and hero profiles, the opponent (id, level) and
/// this player's rank, plus the flags the arena screens use to wait for and refresh arena data.
/// </summary>
public class ArenaManager : Singleton<ArenaManager>
{
    public ARENA_LINEUP arenaLineUp = new ARENA_LINEUP();
    public ARENA_LINEUP OpponentLineUp = new ARENA_LINEUP();
    public List<HeroProfile> selfHeroProfileList = new List<HeroProfile>();
    public List<HeroProfile> oppoHeroProfileList = new List<HeroProfile>();
    public int OppositeLevel;
    public string sceneName = "Arena";

    public bool WaitArenaData;
    public bool RefreshArenaData;
    public bool IsArenaDataReach;
    public bool IsArena_EntranceDataReach;

    private long challengeId;
    private int rankCurrent;
    private bool battleEnded;

    /// <summary>
    /// Sets up a challenge against an opponent (its GUID and level).
    /// </summary>
    public void SetChallenge(long opponentGuid, int opponentLevel)
    {
        challengeId = opponentGuid;
        OppositeLevel = opponentLevel;
        battleEnded = false;
    }

    public long GetChallenge_Id()
    {
        return challengeId;
    }

    public int GetRankCurrent()
    {
        return rankCurrent;
    }

    public void SetRankCurrent(int rank)
    {
        rankCurrent = rank;
    }

    public void SetBattleEnded(bool ended)
    {
        battleEnded = ended;
    }

    public bool IsBattleEnded
    {
        get { return battleEnded; }
    }
}
