using UnityEngine;

/// <summary>
/// A hero's portrait on the battle HUD: shows its health and, tapped, asks to switch to it.
/// </summary>
public class BattleHeroHead : MonoBehaviour
{
    public int heroIndex;
    public HeadClickedDelegate onClicked;

    [HideInInspector]
    public Hero hero;
    [HideInInspector]
    public float healthRatio = 1f;

    /// <summary>
    /// Shows the portrait for a unit (index -1: not a player slot, e.g. the boss).
    /// </summary>
    public void Show(GameObject unit, int index)
    {
        heroIndex = index;
        hero = unit != null ? unit.GetComponent<Hero>() : null;
        gameObject.SetActive(unit != null);
    }

    public void SetHero(Hero _hero)
    {
        hero = _hero;
    }

    void Update()
    {
        if (hero == null)
            return;
        Health health = hero.GetComponent<Health>();
        if (health != null && health.maxHealth > 0f)
            healthRatio = health.health / health.maxHealth;
    }

    void OnClick()
    {
        if (onClicked != null)
            onClicked(this);
    }
}
