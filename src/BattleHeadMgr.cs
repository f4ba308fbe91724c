using UnityEngine;

/// <summary>
/// The hero portraits of the battle HUD: gives each the player hero of its slot, and a tap on one
/// switches the controlled hero to it.
/// </summary>
public class BattleHeadMgr : MonoBehaviour
{
    private BattleHeroHead[] heads = new BattleHeroHead[0];

    public void Init(BattleHeroHead[] heroHeads)
    {
        heads = heroHeads ?? new BattleHeroHead[0];
        for (int i = 0; i < heads.Length; i++)
        {
            if (heads[i] == null)
                continue;
            heads[i].heroIndex = i;
            heads[i].onClicked = OnHeadClicked;
            if (ssGameWorld.Instance != null && i < 4)
                heads[i].SetHero(ssGameWorld.Instance.GetPlayerHero(i));
        }
    }

    void OnHeadClicked(BattleHeroHead head)
    {
        if (ssGameWorld.Instance != null && ssGameWorld.Instance.gameplayType == GamePlayType.BlOOD)
            Commands.SendCommandSwitchHeroInBlood(0, (sbyte)head.heroIndex);
        else
            Commands.SendCommandSwitchHero(0, (sbyte)head.heroIndex);
    }
}
