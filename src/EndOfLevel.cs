using UnityEngine;

/// <summary>
/// Ends a battle: stops the fight and asks the server to close it (CGAskEndBattle) with the result,
/// the damage dealt, the gold gained, the stars and, in a blood battle, the health its heroes lost.
/// Reasons: 1 won (boss killed), 2 lost (all heroes dead), 3 lost (time out). A guide battle is local
/// and sends nothing.
/// </summary>
public static class EndOfLevel
{
    public const int ReasonWin = 1;
    public const int ReasonHeroesDead = 2;
    public const int ReasonTimeOut = 3;

    public static void AskEndBattle(bool isGuide, BattleType bt, int reason)
    {
        BattleManager bm = Singleton<BattleManager>.Instance;
        ssGameWorld world = ssGameWorld.Instance;
        if (world != null)
        {
            if (world.isSendEndMsg)
                return;
            world.isSendEndMsg = true;
        }

        bool win = reason == ReasonWin;
        bm.battleWin = win;
        bm.InBattle = false;
        if (ssBattleMgr.HasInstance)
            ssBattleMgr.Instance.setBattleFinished(win);
        if (world != null)
            world.PlayEndMusic(win);
        if (isGuide)
            return;
        bm.endAsked = true;

        int totalHurt = 0;
        if (world != null)
        {
            for (int i = 0; i < 4; i++)
            {
                Hero hero = world.GetPlayerHero(i);
                if (hero != null)
                    totalHurt += world.GetHeroDamage(hero.gameObject);
            }
        }

        CGAskEndBattle p = new CGAskEndBattle();
        p.setWin((byte)(win ? 1 : 0));
        p.SetBattleType((byte)bt);
        p.SetLevelID((short)bm.levelID);
        p.setTotalHurt(totalHurt);
        p.setTotalGold(bm.getGoldInBattle);
        p.setStar((byte)bm.GetStar());
        if (ssBloodBattleMgr.Instance != null)
            p.setBloodLoss(ssBloodBattleMgr.Instance.GetBloodLoss());
        NetManager.GetMe().SendCSPacket(p, new CSMsgDelegate(GCHandler.GameResponseEnterBattle));
        MenuLoading.Create("", LoadingType.LoadingType_Network, false);
    }
}
