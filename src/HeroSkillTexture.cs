/*
 * Loads hero skill icons and hero name and word images from Unity's Resources folders by
 * formatting an id into a fixed path, then puts the result on a UITexture. A null target or a
 * missing resource leaves the texture unchanged.
 */
using UnityEngine;

public class HeroSkillTexture
{
    public static void GetHeroNormalSkillTexture(UITexture tex, int skillId)
    {
        if(tex != null)
        {
            // D3 pads to three digits, so skillId 7 loads "Textures/NormalSkill/Skill_007".
            string texturePath = string.Format("Textures/NormalSkill/Skill_{0:D3}", skillId);
            Texture texture = Resources.Load<Texture2D>(texturePath);
            if (texture != null)
            {
                tex.mainTexture = texture;
            }
        }
    }

    public static void GetHeroAdvanceSkillTexture(UITexture tex, int skillId)
    {
        if (tex != null)
        {
            // Only the last decimal digit is kept: skillId 123 becomes 3 and loads
            // "AdvanceSkill_03".
            skillId %= 10;
            string texturePath = string.Format("Textures/AdvanceSkill/AdvanceSkill_{0:D2}", skillId);
            Texture texture = Resources.Load<Texture2D>(texturePath);
            if (texture != null)
            {
                tex.mainTexture = texture;
            }
        }
    }

    public static void GetHeroSummonNameTexture(UITexture tex, int heroId)
    {
        if (tex != null)
        {
            string texturePath = string.Format("Textures/HeroWord/Name_Hero_{0:D2}", heroId);
            Texture texture = Resources.Load<Texture2D>(texturePath);
            if (texture != null)
            {
                tex.mainTexture = texture;
            }
        }
    }

    public static void GetHeroSummonWordTexture(UITexture tex, int heroId)
    {
        if (tex != null)
        {
            // No padding here: heroId 5 gives "word5", unlike the two-digit Name_Hero_05 above.
            string texturePath = string.Format("Textures/HeroWord/word{0}", heroId);
            Texture texture = Resources.Load<Texture2D>(texturePath);
            if (texture != null)
            {
                tex.mainTexture = texture;
            }
        }
    }
}
