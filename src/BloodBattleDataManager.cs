using System.Collections.Generic;

/// <summary>
/// The blood battle's team choice: the hero id in each formation slot (1..9), whether the slot's
/// hero is chosen, and the health each hero has lost in the copy.
/// </summary>
public class BloodBattleDataManager : Singleton<BloodBattleDataManager>
{
    public Dictionary<int, bool> mDictChooseHeroes = new Dictionary<int, bool>();

    private Dictionary<int, int> mDictSlotHero = new Dictionary<int, int>();
    private Dictionary<int, float> mDictLostHealth = new Dictionary<int, float>();

    /// <summary>The hero id in a formation slot, 0 for none.</summary>
    public int getHeroId(int slot)
    {
        int heroId;
        return mDictSlotHero.TryGetValue(slot, out heroId) ? heroId : 0;
    }

    /// <summary>A new difficulty starts with no team chosen.</summary>
    public void ResetWhenChooseDifferent()
    {
        mDictChooseHeroes.Clear();
        mDictSlotHero.Clear();
    }

    /// <summary>The hero is back at full health.</summary>
    public void ResetLostHealth(int heroId)
    {
        mDictLostHealth.Remove(heroId);
    }
}
