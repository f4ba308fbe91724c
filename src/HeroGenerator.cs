using UnityEngine;

/// <summary>
/// The hero art by hero id: avatar and skill sprites in the UI atlases, the hero's player prefab.
/// </summary>
public static class HeroGenerator
{
    /// <summary>Avatar sprites are "avatar_" and the id in three digits, e.g. id 7 gives "avatar_007".</summary>
    public static void SetHeroAvatarSprite(ref UISprite sprite, int heroId)
    {
        if (sprite != null)
            sprite.spriteName = string.Format("avatar_{0:D3}", heroId);
    }

    /// <summary>Skill sprites are "Skill_" and the skill id in three digits.</summary>
    public static void SetHeroSkillSprite(ref UISprite sprite, int skillId)
    {
        if (sprite != null)
            sprite.spriteName = string.Format("Skill_{0:D3}", skillId);
    }

    /// <summary>The prefab of the hero category, "Objects/Heros/Hero_" and the category in two digits
    /// (assembled by HeroTemplate, as the art-less stand-in has no prefab data).</summary>
    public static GameObject GetHeroPlayerPrefab(int category)
    {
        return HeroTemplate.Prepare(Resources.Load<GameObject>(string.Format("Objects/Heros/Hero_{0:D2}", category)));
    }
}
