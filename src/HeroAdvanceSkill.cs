/*
 * Turns a hero's speciality table row into an attribute bonus on battle heroes. CreateSkill reads
 * the row and the points the profile put in that speciality; PlaySkill removes each bonus it still
 * holds, then Apply adds a fresh one to every hero of the targeted lists and keeps the key
 * AddAdditionalValue returned, so the next play removes exactly that bonus.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A growth skill (speciality) of a hero in battle, from its CharAdvanceSkill row (id = the hero's id
/// × 10 + speciality index). PlaySkill gives its attribute bonus to the side it targets (1 own side,
/// 2 the other side, 3 both): base value × (para + (points - 1) × grow). Replaying takes the earlier
/// bonus off first, so it never stacks.
/// </summary>
public class HeroAdvanceSkill
{
    /// <summary>
    /// Indexed by the row's iAttr1ID; CreateSkill rejects 0 (eHAT_NONE) and anything from 13 up.
    /// </summary>
    private static readonly HeroAttrType[] attrByType =
    {
        HeroAttrType.eHAT_NONE, HeroAttrType.eHAT_Str, HeroAttrType.eHAT_Dex, HeroAttrType.eHAT_Wit,
        HeroAttrType.eHAT_PDEF, HeroAttrType.eHAT_MDEF, HeroAttrType.eHAT_PCRT, HeroAttrType.eHAT_MCRT,
        HeroAttrType.eHAT_HP, HeroAttrType.eHAT_PATK, HeroAttrType.eHAT_MATK, HeroAttrType.eHAT_LIFE_DRAIN,
        HeroAttrType.eHAT_HP_RECOVER,
    };

    private Hero owner;
    private bool isPlayer;
    private int target;
    private HeroAttrType attrType;
    private float ratio;
    /// <summary>
    /// The key also stops a hero in both lists getting the bonus twice.
    /// </summary>
    private Dictionary<Hero, int> appliedKeys = new Dictionary<Hero, int>();

    public static HeroAdvanceSkill CreateSkill(Hero hero, int index, bool isPlayer)
    {
        HeroProfile profile = hero.getProfile();
        if (profile == null)
            return null;
        // Hero id 12 with speciality 3 reads row 123.
        int charId = (int)(profile.m_GUID.GetLowSection() * 10) + index;
        RESINFO.CharAdvanceSkill row = Singleton<ProfileHelper>.Instance.GetCharAdvanceSkill(charId);
        if (row == null || row.iAttr1ID <= 0 || row.iAttr1ID >= attrByType.Length)
            return null;
        int point;
        // No entry leaves point at 0, giving para minus grow; para 0.1, grow 0.02, 3 points give
        // 0.14.
        profile.speDict.TryGetValue(index, out point);
        HeroAdvanceSkill skill = new HeroAdvanceSkill();
        skill.owner = hero;
        skill.isPlayer = isPlayer;
        skill.target = row.iEffectTargetID;
        skill.attrType = attrByType[row.iAttr1ID];
        skill.ratio = row.fAttr1Para + (point - 1) * row.fAttr1Grow;
        return skill;
    }

    public void PlaySkill(List<Hero> playerHeroes, List<Hero> enemyHeroes)
    {
        foreach (KeyValuePair<Hero, int> kv in appliedKeys)
        {
            if (kv.Key != null && kv.Key.charProperty != null)
                kv.Key.charProperty.RemoveAdditionalValue(attrType, kv.Value);
        }
        appliedKeys.Clear();

        // isPlayer decides which list is the owner's side.
        List<Hero> own = isPlayer ? playerHeroes : enemyHeroes;
        List<Hero> other = isPlayer ? enemyHeroes : playerHeroes;
        if (target == 1 || target == 3)
            Apply(own);
        if (target == 2 || target == 3)
            Apply(other);
    }

    void Apply(List<Hero> heroes)
    {
        foreach (Hero hero in heroes)
        {
            if (hero == null || hero.charProperty == null || appliedKeys.ContainsKey(hero))
                continue;
            float value = hero.charProperty.GetBaseValue(attrType) * ratio;
            appliedKeys[hero] = hero.charProperty.AddAdditionalValue(attrType, value);
        }
    }
}
