/*
 * Models one equipment piece: its table row, owner, star, accumulated exp, and the per-star exp
 * steps read from the enchant table. GetEquipLevelUpExpList must run first, because the star and
 * phase methods read the exps list it fills and otherwise see an empty list. The phase methods
 * turn a total exp amount into the current enchant phase, the exp already inside that phase, and
 * that phase's requirement.
 */
using RESINFO;
using UnityEngine;
using System.Collections.Generic;

public class EquipProfile
{
    public EquipData baseData;
    public bool owned;
    public int star;
    public int exp;
    public int id;
    public HeroProfile belongTo;

    public EquipProfile(int id)
    {
        baseData = Singleton<ProfileHelper>.Instance.getEquipData(id);
    }

    public static EquipProfile createRandomProfile(int id)
    {
        EquipProfile profile = new EquipProfile(id);
        profile.id = id;
        return profile;
    }

    public static EquipProfile createWithIdAndExp(int id, int star, int exp)
    {
        EquipProfile profile = new EquipProfile(id);
        profile.star = star;
        profile.exp = exp;
        profile.id = id;
        return profile;
    }

    public static EquipProfile createWithId(int id)
    {
        EquipProfile profile = new EquipProfile(id);
        profile.owned = false;
        profile.id = id;
        return profile;
    }

    /// <summary>
    /// Positive thresholds iExp1 to iExp5 in table order; the count is the maximum star.
    /// </summary>
    private List<int> exps = new List<int>();

    public void GetEquipLevelUpExpList()
    {
        exps.Clear();
        EquipEnhanceData expLevelUpInfo = Singleton<ProfileHelper>.Instance.GetEquipChantData(id);
        // Non-positive entries are skipped, so later steps shift down to fill the gap.
        if (expLevelUpInfo.iExp1 > 0)
        {
            exps.Add(expLevelUpInfo.iExp1);
        }
        if (expLevelUpInfo.iExp2 > 0)
        {
            exps.Add(expLevelUpInfo.iExp2);
        }
        if (expLevelUpInfo.iExp3 > 0)
        {
            exps.Add(expLevelUpInfo.iExp3);
        }
        if (expLevelUpInfo.iExp4 > 0)
        {
            exps.Add(expLevelUpInfo.iExp4);
        }
        if (expLevelUpInfo.iExp5 > 0)
        {
            exps.Add(expLevelUpInfo.iExp5);
        }
    }

    public List<int> GetEquipExps() { return exps; }

    public bool CanStarLevelUp()
    {
        int maxStar = exps.Count;
        // More stars are possible while star is below the number of steps.
        bool canStarLevelUp = star < maxStar;
        return canStarLevelUp;
    }

    public int GetMaxEchangePhaseExp()
    {
        // The last step's requirement; an empty list makes the indexer throw.
        return exps[exps.Count - 1];
    }

    public int GetMaxExpLevel()
    {
        return exps.Count;
    }

    public int GetEquipedExp()
    {
        int sum = 0;
        // Sums the steps of the first star levels; a star above the step count would index past
        // the list.
        for (int i = 0; i < star; i++)
        {
            sum += exps[i];
        }
        return sum;
    }

    public int GetTotalExps()
    {
        int sum = 0;
        for (int i = 0; i < exps.Count; i++)
        {
            sum += exps[i];
        }
        return sum;
    }

    public int GetEnchantPhase(int have)
    {
        int phase = 0;
        int sum = 0;
        // Example with steps [10, 20, 30] and have 25: the first sum, 10, is below 25, so phase
        // becomes 1; the next sum, 30, covers 25 and stops the loop at phase 1.
        for (int i = 0; i < exps.Count; i++)
        {
            sum += exps[i];
            if (have <= sum)
            {
                break;
            }
            phase++;
        }
        // Clamped to at least the current star and at most the last step index.
        phase = (phase < star) ? star : phase;
        phase = (phase >= exps.Count ? exps.Count-1 : phase);
        return phase;
    }

    public int GetEnchantPhaseAdded(int phase, int have)
    {
        for (int i = 0; i < phase; i++)
        {
            // Continuing the example, phase 1 with have 25 leaves 25 - 10 = 15 exp inside phase 1,
            // against GetEnchantPhaseNeed(1) of 20.
            have -= exps[i];
        }
        return have;
    }

    public int GetEnchantPhaseNeed(int phase)
    {
        return exps[phase];
    }
}
