using System.Collections.Generic;

/// <summary>
/// A unit's live attributes: per HeroAttrType a base value with a base ratio, plus keyed additional
/// values from buffers and passives. The total is base × ratio + additions. The Health it is linked to
/// gets the new max HP whenever the HP total changes.
/// </summary>
public class CharProperty
{
    private const int AttrCount = (int)HeroAttrType.eHAT_ENERGY_COST + 1;

    protected float[] baseValues = new float[AttrCount];
    protected float[] baseRatios = new float[AttrCount];
    private Dictionary<int, KeyValuePair<HeroAttrType, float>> additionalValues = new Dictionary<int, KeyValuePair<HeroAttrType, float>>();
    private int nextKey = 1;
    private Health health;

    /// <summary>The unit's level (defence reduction scales with it).</summary>
    public int level;

    public CharProperty()
    {
        for (int i = 0; i < AttrCount; i++)
            baseRatios[i] = 1f;
    }

    protected void SetBaseValue(HeroAttrType type, float value)
    {
        baseValues[(int)type] = value;
    }

    public float GetBaseValue(HeroAttrType type)
    {
        return baseValues[(int)type];
    }

    public void SetBaseRatio(HeroAttrType type, float ratio)
    {
        baseRatios[(int)type] = ratio;
        OnValueChanged(type);
    }

    public float GetValue(HeroAttrType type)
    {
        float value = baseValues[(int)type] * baseRatios[(int)type];
        foreach (KeyValuePair<HeroAttrType, float> add in additionalValues.Values)
        {
            if (add.Key == type)
                value += add.Value;
        }
        return value;
    }

    /// <summary>
    /// Adds a value on top of the attribute and returns the key that removes it (always above 0).
    /// </summary>
    public int AddAdditionalValue(HeroAttrType type, float value)
    {
        int key = nextKey++;
        additionalValues.Add(key, new KeyValuePair<HeroAttrType, float>(type, value));
        OnValueChanged(type);
        return key;
    }

    public void RemoveAdditionalValue(HeroAttrType type, int key)
    {
        KeyValuePair<HeroAttrType, float> add;
        if (additionalValues.TryGetValue(key, out add) && add.Key == type)
        {
            additionalValues.Remove(key);
            OnValueChanged(type);
        }
    }

    public void SetHealth(Health _health)
    {
        health = _health;
        if (health != null)
            health.charProperty = this;
    }

    private void OnValueChanged(HeroAttrType type)
    {
        if (type == HeroAttrType.eHAT_HP && health != null)
            health.ResetMaxHealth(GetValue(HeroAttrType.eHAT_HP));
    }

    /// <summary>
    /// Share of a hit that the defence takes off: def / (def + level × 5 + 15) (as the monster table's
    /// physical reduction).
    /// </summary>
    public float GetDefenseReduction(HeroAttrType defType)
    {
        float def = GetValue(defType);
        if (def <= 0f)
            return 0f;
        return def / (def + level * 5f + 15f);
    }
}
