/*
 * Builds and caches one attribute table per monster from the monster config data, keyed by monster
 * ID. MonsterProfile.init fills the cache once. Later calls do nothing until the singleton is
 * replaced. Each MonsterProfileData copies HP, level, attack and defence values from its config
 * into a dictionary and derives a physical damage reduction ratio. AddAttack and AddHp scale those
 * stored values in place.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonsterProfileData
{
    public RESINFO.MonsterData monsterConfig;
    public Dictionary<MonsterAttrType, MonsterAttrProperty> attrDict = new Dictionary<MonsterAttrType, MonsterAttrProperty>();
    public MonsterProfileData(RESINFO.MonsterData monsterData)
    {
        this.monsterConfig = monsterData;

        float hp = monsterData.fHp;
        this.attrDict.Add(MonsterAttrType.eMAT_HP, new MonsterAttrProperty(MonsterAttrType.eMAT_HP, hp));

        int level = monsterData.iLevel;
        this.attrDict.Add(MonsterAttrType.eMAT_Level, new MonsterAttrProperty(MonsterAttrType.eMAT_Level, level));

        //属性
        float pytAttack = monsterData.fPhysicsAttack;
        this.attrDict.Add(MonsterAttrType.eMAT_PATK, new MonsterAttrProperty(MonsterAttrType.eMAT_PATK, pytAttack));

        float pytArmor = monsterData.fPhysicsArmor;
        this.attrDict.Add(MonsterAttrType.eMAT_PDEF, new MonsterAttrProperty(MonsterAttrType.eMAT_PDEF, pytArmor));

        float magicAttack = monsterData.fMagicPower;
        this.attrDict.Add(MonsterAttrType.eMAT_MATK, new MonsterAttrProperty(MonsterAttrType.eMAT_MATK, magicAttack));

        float magicArmor = monsterData.fMagicResistance;
        this.attrDict.Add(MonsterAttrType.eMAT_MDEF, new MonsterAttrProperty(MonsterAttrType.eMAT_MDEF, magicArmor));

        // These constants feed the physical reduction formula below.
        float limit        = 1f;            //物理减伤上限
        float levelRequire = 5;              //与等级的影响系数
        float normalize    = 15;          //调整因子
        //公式： 物理减伤：物理防御（抗性）/（物理防御（抗性） + 防御平衡因子x（等级）+ 调整因子），
        float predRadio = pytArmor * limit / ( pytArmor + level * levelRequire + normalize);
        this.attrDict.Add(MonsterAttrType.eMAT_PREDRAT, new MonsterAttrProperty(MonsterAttrType.eMAT_PREDRAT, predRadio));
    }

    /// <summary>
    /// Both attacks are multiplied by radio × 10.8, so radio 0.5 scales them by 5.4. Each call
    /// multiplies the current value, so repeated calls compound.
    /// </summary>
    public void AddAttack( float radio )
    { 
        MonsterAttrProperty pytAttackProperty = this.attrDict[MonsterAttrType.eMAT_PATK];
        pytAttackProperty.value = pytAttackProperty.value * radio * 10.8f;

        MonsterAttrProperty magicAttackProperty = this.attrDict[MonsterAttrType.eMAT_MATK];
        magicAttackProperty.value = magicAttackProperty.value * radio * 10.8f;
    }

    /// <summary>
    /// HP is scaled by radio × 10.8 in the same compounding way as AddAttack.
    /// </summary>
    public void AddHp( float radio )
    { 
        MonsterAttrProperty hpProperty = this.attrDict[MonsterAttrType.eMAT_HP];
        hpProperty.value = hpProperty.value * radio * 10.8f;

    }

    /// <summary>
    /// A missing attribute gives a fresh eMAT_None entry with value 0 rather than null, so changes
    /// to it are not stored.
    /// </summary>
    public MonsterAttrProperty getAttrProperty(MonsterAttrType type)
    {
        if(this.attrDict.ContainsKey(type))
        {
            return this.attrDict[type];
        }
        return new MonsterAttrProperty(MonsterAttrType.eMAT_None, 0);
    }
}


public class MonsterProfile : Singleton<MonsterProfile>
{
    private bool initialized = false;
    private Dictionary<int, MonsterProfileData> monsterDict = new Dictionary<int, MonsterProfileData>();

    public MonsterProfile() { }
    /// <summary>
    /// Duplicate IDs keep the first config. Each repeated ID is then logged once in a
    /// comma-separated error string.
    /// </summary>
    public void init()
    {
        if(!initialized)
        {
            RESINFO.MonsterData[] monsterDatas = Singleton<ProfileHelper>.Instance.getMonsterDatas();
            List<int> repeatDataList = new List<int>();
            string repeatStr = string.Empty;
            foreach (RESINFO.MonsterData monsterConfig in monsterDatas)
            {
                if (this.monsterDict.ContainsKey(monsterConfig.iID))
                {
                    repeatDataList.Add(monsterConfig.iID);
                    repeatStr += monsterConfig.iID + ",";
                    continue;
                }
                this.monsterDict.Add(monsterConfig.iID, new MonsterProfileData(monsterConfig));
            }

            if (repeatDataList.Count > 0)
            {
                Debug.LogError(repeatStr);
            }
            initialized = true;
        }
    }


    /// <summary>
    /// Returns null for IDs not in the cache, including every ID before init runs.
    /// </summary>
    public MonsterProfileData getMonsterProfileData(int id)
    {
        if(this.monsterDict.ContainsKey(id))
        {
            return this.monsterDict[id];
        }
        return null;
    }
}
