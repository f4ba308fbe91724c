using UnityEngine;

/// <summary>
/// One hero to pick in a hero list (the world map's choose-defend popup): the hero's avatar and
/// level, a selected mark, and a tap that hands the item to its owner.
/// </summary>
public class HeroItemNew : MonoBehaviour
{
    public UISprite spriteAvatar;
    public UILabel labelLevel;
    public GameObject objSelected;

    public int heroId;
    public HeroItemDelegateNew onClick;

    public void showAs(HeroProfile hero, bool selected)
    {
        heroId = (int)hero.m_GUID.GetLowSection();
        spriteAvatar.spriteName = string.Format("avatar_{0:D3}", heroId);
        labelLevel.text = hero.level.ToString();
        setSelected(selected);
    }

    public void setSelected(bool selected)
    {
        objSelected.SetActive(selected);
    }

    void OnClick()
    {
        if (onClick != null)
            onClick(this);
    }
}
