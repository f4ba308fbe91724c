using UnityEngine;

/// <summary>
/// A hero's (or monster's, or boss's) portrait: avatar sprite, grade frame, level and stars.
/// </summary>
public class Avatar : MonoBehaviour
{
    public UISprite sprAvatar;
    public UISprite sprFrame;
    public UILabel lblLevel;
    public UISprite[] stars;

    public void showAs(AvatarData data)
    {
        HeroGenerator.SetHeroAvatarSprite(ref sprAvatar, data.heroID);
        if (sprFrame != null)
            sprFrame.spriteName = "frame_grade_" + data.heroGrade;
        if (lblLevel != null)
        {
            lblLevel.gameObject.SetActive(data.heroLevel > 0);
            lblLevel.text = data.heroLevel.ToString();
        }
        ShowStars(data.starNum);
    }

    public void showAs(HERO_BRIEF_INFO info)
    {
        showAs(new AvatarData(info.m_HeroID, info.m_Grade, info.m_Level, info.m_Star));
    }

    /// <summary>A monster shows its model's portrait and level, without stars.</summary>
    public void showAsMonster(AvatarData data)
    {
        showAs(data);
        ShowStars(0);
    }

    public void showAsMonster(HERO_BRIEF_INFO info)
    {
        showAsMonster(new AvatarData(info.m_HeroID, info.m_Grade, info.m_Level, info.m_Star));
    }

    /// <summary>A boss shows its own portrait, "boss_" and the id in three digits, with no level or stars.</summary>
    public void showAsBoss(int bossId)
    {
        if (sprAvatar != null)
            sprAvatar.spriteName = string.Format("boss_{0:D3}", bossId);
        if (lblLevel != null)
            lblLevel.gameObject.SetActive(false);
        ShowStars(0);
    }

    void ShowStars(int count)
    {
        if (stars == null)
            return;
        for (int i = 0; i < stars.Length; i++)
            stars[i].gameObject.SetActive(i < count);
    }
}
