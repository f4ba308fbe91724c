using UnityEngine;

/// <summary>
/// One hero head in a world battle report: avatar, level and star, then either the hero's energy
/// and energy cost (PvP), nothing more (PvE), or its damage and damage share (as text); a dead hero is
/// greyed.
/// </summary>
public class WorldBattleAvatar : MonoBehaviour
{
    public UISprite spriteAvatar;
    public UILabel labelLevel;
    public UILabel labelStar;
    public UILabel labelCost;
    public UILabel labelDamage;
    public UISprite spriteDead;

    public void showAs(HERO_BRIEF_INFO info)
    {
        gameObject.SetActive(true);
        spriteAvatar.spriteName = string.Format("avatar_{0:D3}", info.m_HeroID);
        labelLevel.text = info.m_Level.ToString();
        labelStar.text = info.m_Star.ToString();
    }

    public void showAsMonster(HERO_BRIEF_INFO info)
    {
        gameObject.SetActive(true);
        spriteAvatar.spriteName = string.Format("monster_{0}", info.m_HeroID);
        labelLevel.text = info.m_Level.ToString();
        labelStar.text = info.m_Star.ToString();
    }

    public void showAsBoss(int bossIndex)
    {
        gameObject.SetActive(true);
        spriteAvatar.spriteName = "avatar_999";
        labelLevel.text = string.Empty;
        labelStar.text = string.Empty;
    }

    public void asPVE()
    {
        labelCost.gameObject.SetActive(false);
        labelDamage.gameObject.SetActive(false);
    }

    public void asDamage()
    {
        labelCost.gameObject.SetActive(false);
        labelDamage.gameObject.SetActive(true);
    }

    public void setCost(byte energy, byte energyCost)
    {
        labelCost.gameObject.SetActive(true);
        labelCost.text = string.Format("{0}(-{1})", energy, energyCost);
    }

    // 0 = alive
    public void setState(byte state)
    {
        spriteDead.gameObject.SetActive(state != 0);
    }

    public void setDamage(uint damage, float ratio)
    {
        labelDamage.text = string.Format("{0}({1:P0})", damage, ratio);
    }
}
