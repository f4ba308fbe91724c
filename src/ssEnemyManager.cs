using UnityEngine;

/// <summary>
/// Watches the player's side in a level: once every player hero is dead the battle is lost.
/// </summary>
public class ssEnemyManager : MonoBehaviour
{
    void Update()
    {
        BattleManager bm = Singleton<BattleManager>.Instance;
        ssGameWorld world = ssGameWorld.Instance;
        if (!bm.InBattle || world == null || world.isSendEndMsg || world.IsAreanBattle())
            return;
        int alive = 0, total = 0;
        for (int i = 0; i < 4; i++)
        {
            Hero hero = world.GetPlayerHero(i);
            if (hero == null)
                continue;
            total++;
            Health health = hero.GetComponent<Health>();
            if (health != null && !health.dead)
                alive++;
        }
        if (total > 0 && alive == 0)
            EndOfLevel.AskEndBattle(bm.isInGuide, bm.battleType, EndOfLevel.ReasonHeroesDead);
    }
}
