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

    /// <summary>
    /// The arena building: asks the arena data (CGArenaAction, ARENA_ENTER); its answer sets up the
    /// challenge and asks the battle.
    /// </summary>
    public void AskArenaData()
    {
        CGArenaAction req = new CGArenaAction();
        req.SetAskType((byte)ARENA_ASK_TYPE.ARENA_ENTER);
        NetManager.GetMe().SendCSPacket(req, GameResponseArenaData);
        MenuLoading.Create("", LoadingType.LoadingType_Network);
    }

    /// <summary>
    /// The arena data: the player's own row gives the rank, the first other row the opponent, who
    /// fights with the hero of its icon; the player's heroes line up against it.
    /// </summary>
    void GameResponseArenaData(CSMsgResult result, Packet msg)
    {
        MenuLoading.ReleaseObject();
        GCReturnArenaData data = msg as GCReturnArenaData;
        if (result != CSMsgResult.NoError || data == null)
            return;
        RANK_INFO opponent = null;
        for (int i = 0; i < data.GetAskCount(); i++)
        {
            RANK_INFO row = data.GetData()[i];
            if (row.guid == VariableSystem.User_GUID)
                SetRankCurrent(row.rank);
            else if (opponent == null)
                opponent = row;
        }
        if (opponent == null)
            return;
        SetChallenge(opponent.guid, opponent.level);
        selfHeroProfileList = new List<HeroProfile>(Singleton<PlayerProfile>.Instance.m_Heroes.Values);
        arenaLineUp = LineUpOf(selfHeroProfileList);
        HeroProfile opponentHero = new HeroProfile((int)opponent.IconID, 1);
        opponentHero.m_GUID.SetHighSection(opponent.guid);
        oppoHeroProfileList = new List<HeroProfile> { opponentHero };
        OpponentLineUp = LineUpOf(oppoHeroProfileList);
        Singleton<BattleManager>.Instance.AskEnterBattle(BattleType.BATTLE_ARENA, 0);
    }

    /// <summary>The heroes in the first slots, as many as the battle world has hero slots (four).</summary>
    static ARENA_LINEUP LineUpOf(List<HeroProfile> heroes)
    {
        ARENA_LINEUP lineUp = new ARENA_LINEUP();
        for (int i = 0; i < heroes.Count && i < 4; i++)
        {
            lineUp.memberType |= 1u << i;
            lineUp.lineUpData[i] = heroes[i].m_GUID.GetLowSection();
        }
        return lineUp;
    }
}
