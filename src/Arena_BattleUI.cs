/*
 * Keeps, for each side, the hero object in each of nine line-up slots and passes its Hero
 * component to that slot's portrait, with both setters sharing one routine.
 */
using UnityEngine;

/// <summary>
/// The arena battle HUD: one portrait per line-up slot on each side.
/// </summary>
public class Arena_BattleUI : MonoBehaviour
{
    public BattleHeroHead[] playerHeads = new BattleHeroHead[0];
    public BattleHeroHead[] enemyHeads = new BattleHeroHead[0];

    [HideInInspector]
    public GameObject[] playerHeroes = new GameObject[9];
    [HideInInspector]
    public GameObject[] enemyHeroes = new GameObject[9];

    public void SetPlayerHeroHead(int index, GameObject hero)
    {
        SetHead(playerHeads, playerHeroes, index, hero);
    }

    public void SetEnemyHeroHead(int index, GameObject hero)
    {
        SetHead(enemyHeads, enemyHeroes, index, hero);
    }

    void SetHead(BattleHeroHead[] heads, GameObject[] heroes, int index, GameObject hero)
    {
        // An index outside the nine slots is ignored; a slot with no portrait still records its
        // hero, and a null hero clears the portrait with null.
        if (index < 0 || index >= heroes.Length)
            return;
        heroes[index] = hero;
        if (index < heads.Length && heads[index] != null)
            heads[index].SetHero(hero != null ? hero.GetComponent<Hero>() : null);
    }
}
