using System.Collections.Generic;

/// <summary>
/// One hero of the player (or a robot, boss or guide hero built from table data): its GUID, level,
/// star, grade, skills, equipment, energy and attributes. The GUID's low section is the hero id.
/// </summary>
public class HeroProfile
{
    /// <summary>The highest grade a hero reaches.</summary>
    public const int MAX_GRADE = 10;
    /// <summary>Equipment slots of a hero.</summary>
    public const int EQUIP_SLOT_NUM = 6;

    public HERO_GUID_t m_GUID = new HERO_GUID_t();
    public RESINFO.CharBaseData baseData;
    public int heroId;
    public int level = 1;
    public int exp;
    public int star = 1;
    public int stepStar;
    public int grade = 1;
    public int combatPower;
    public int defendNum;

    public int energy;
    public int energyMax;
    /// <summary>Seconds to recover one energy point; 0 = no recovery.</summary>
    public int energyRecoverSpeed;
    /// <summary>Seconds left of the running recovery interval; 0 = a full interval.</summary>
    public int energyTime;

    /// <summary>Skill index (1..4) to skill level.</summary>
    public Dictionary<int, int> skillDict = new Dictionary<int, int>();
    /// <summary>Speciality index to the points put in it.</summary>
    public Dictionary<int, int> speDict = new Dictionary<int, int>();
    /// <summary>Equipment slot (1..6) to the equipment in it.</summary>
    public Dictionary<int, EquipProfile> equipDict = new Dictionary<int, EquipProfile>();
    public Dictionary<HeroAttrType, AttrProperty> attrDict = new Dictionary<HeroAttrType, AttrProperty>();

    public HeroProfile()
    {
        foreach (HeroAttrType t in System.Enum.GetValues(typeof(HeroAttrType)))
            attrDict[t] = new AttrProperty(t, 0, 0);
        for (int i = 1; i <= 4; i++)
            skillDict[i] = 1;
    }

    /// <summary>A hero of this id at this star, at level 1 (guide and preview heroes), with its row's base life and attack.</summary>
    public HeroProfile(int heroId, int star) : this()
    {
        this.heroId = heroId;
        this.star = star;
        m_GUID.Init(0, (uint)heroId);
        // The rest room's needs and the low-energy check read it; the energy count caps at the same base.
        energyMax = Singleton<ProfileHelper>.Instance.GetBaseEnergyMax(star);
        baseData = Singleton<ProfileHelper>.Instance.getCharBaseData(heroId, star);
        if (baseData == null)
            return;
        attrDict[HeroAttrType.eHAT_HP] = new AttrProperty(HeroAttrType.eHAT_HP, baseData.fHp, 0);
        attrDict[HeroAttrType.eHAT_PATK] = new AttrProperty(HeroAttrType.eHAT_PATK, baseData.fPhysicsAttack, 0);
    }

    public static HeroProfile createHeroProfile(_HEROES_DB_LOAD data)
    {
        HeroProfile profile = new HeroProfile((int)data.m_GUID.GetLowSection(), data.m_Star);
        profile.m_GUID = data.m_GUID;
        profile.level = data.m_Level;
        profile.exp = data.m_Exp;
        profile.grade = data.m_Grade;
        profile.stepStar = data.m_StepStar;
        profile.combatPower = (int)data.m_Power;
        profile.defendNum = data.m_DefendNum;
        profile.energy = data.m_Energy;
        profile.energyRecoverSpeed = data.m_EnergyRecoverSpeed;
        profile.energyTime = data.m_EnergyTime;
        profile.skillDict[1] = data.m_Skill1Level;
        profile.skillDict[2] = data.m_Skill2Level;
        profile.skillDict[3] = data.m_Skill3Level;
        profile.skillDict[4] = data.m_Skill4Level;
        profile.SetEquip(1, data.m_Equip1Id, data.m_Equip1Star, data.m_Equip1Exp);
        profile.SetEquip(2, data.m_Equip2Id, data.m_Equip2Star, data.m_Equip2Exp);
        profile.SetEquip(3, data.m_Equip3Id, data.m_Equip3Star, data.m_Equip3Exp);
        profile.SetEquip(4, data.m_Equip4Id, data.m_Equip4Star, data.m_Equip4Exp);
        profile.SetEquip(5, data.m_Equip5Id, data.m_Equip5Star, data.m_Equip5Exp);
        profile.SetEquip(6, data.m_Equip6Id, data.m_Equip6Star, data.m_Equip6Exp);
        return profile;
    }

    /// <summary>The world boss as a hero: its attack and life from the boss table.</summary>
    public static HeroProfile ConvertProfile(RESINFO.WorldBossData data)
    {
        HeroProfile profile = new HeroProfile();
        profile.heroId = data.iID;
        profile.AddBossHp(data.fHp);
        profile.AddBossPAtk(data.fPhysicsAttack);
        profile.AddBossMAtk(data.fMagicPower);
        profile.AddPlus(HeroAttrType.eHAT_PDEF, data.fPhysicsArmor);
        profile.AddPlus(HeroAttrType.eHAT_MDEF, data.fMagicResistance);
        return profile;
    }

    void SetEquip(int slot, int id, int equipStar, int equipExp)
    {
        if (id <= 0)
            return;
        EquipProfile equip = EquipProfile.createWithIdAndExp(id, equipStar, equipExp);
        equip.belongTo = this;
        equipDict[slot] = equip;
    }

    /// <summary>The equipment in the slot, or null when the slot is empty.</summary>
    public EquipProfile getEquipProf(int slot)
    {
        EquipProfile equip;
        equipDict.TryGetValue(slot, out equip);
        return equip;
    }

    public bool IsMaxGrade()
    {
        return grade >= MAX_GRADE;
    }

    /// <summary>Total life: base plus bonus.</summary>
    public float GetLife()
    {
        AttrProperty hp = attrDict[HeroAttrType.eHAT_HP];
        return hp.baseNum + hp.plusNum;
    }

    /// <summary>After a grade-up the worn equipment is used up: the slots start empty at the new grade.</summary>
    public void UpdateEquipLevelUpdate()
    {
        equipDict.Clear();
    }

    /// <summary>Sets the experience within the current level (robots start at 0).</summary>
    public void ResetPlayerConfigLevelData(int newExp)
    {
        exp = newExp;
    }

    public AttrProperty getAttrPropery(HeroAttrType type)
    {
        return attrDict[type];
    }

    public float getBaseAttrPropery(HeroAttrType type)
    {
        return attrDict[type].baseNum;
    }

    /// <summary>The ratio of bonus to base of the attribute (1 with no bonus).</summary>
    public float getBaseAttrAddRatio(HeroAttrType type)
    {
        AttrProperty attr = attrDict[type];
        if (attr.baseNum == 0)
            return 1f;
        return (attr.baseNum + attr.plusNum) / attr.baseNum;
    }

    void AddPlus(HeroAttrType type, float value)
    {
        AttrProperty attr = attrDict[type];
        attr.plusNum += value;
        attrDict[type] = attr;
    }

    public void AddBossPAtk(float value)
    {
        AddPlus(HeroAttrType.eHAT_PATK, value);
    }

    public void AddBossMAtk(float value)
    {
        AddPlus(HeroAttrType.eHAT_MATK, value);
    }

    public void AddBossHp(float value)
    {
        AddPlus(HeroAttrType.eHAT_HP, value);
    }
}
