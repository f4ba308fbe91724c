/*
 * Declares the callback signatures, small numbered state sets and two plain data structs used by
 * equipment, hero-detail, floating-movement, drop and favorites code. Nothing here runs logic.
 * Each type only fixes a signature or a set of integer values that other code passes around or
 * switches on.
 */
using System;
using System.Security.Cryptography;


public delegate void EquipPressDelegate(HeroEquipState state, int slotIndex, bool pressed);

public enum FloatDir
{
    Float_Up,
    Float_Down,
    Float_Landing,
    Float_GetUp
}

public delegate void EquipRefreshInfoDelegate(HeroDetailRefreshState item, int slotIndex);
public delegate void EquipItemDelegate(EquipItem item);
public delegate void EquipItemPressDelegate(EquipItem item, bool pressed);
public delegate void ExpItemDelegate(HeroExpItem item);
public delegate void EditorHeroSelectDelegate();


public enum EnhanceType
{
    Enhance_Hp,
    Enhance_Attack,         // cs  cf  ct  sf
    Enhance_Defense         // cs  cf  ct  sf
}

public enum EquipPoupType
{
    eEPT_ForEquip,
    eEPT_ForForesee
}

public enum EquipPopupState
{
    eEPS_OK,
    eEPS_Equip,
    eEPS_Compound,
    eEPS_CompoundList,
    eEPS_WayOfGain,
    eEPS_CantEquip,
}

public enum EquipSlotState
{
    eESS_None,
    eESS_Havent,
    eESS_CanMake,
    eESS_CanEquip,
    eESS_Equiped,
}

public enum ENUM_DROP_MODE
{
    ENUM_DROP_MODE_FIXED,
    ENUM_DROP_MODE_RANDOM,
}

#region event

/// <summary>
/// Every field is set only by the constructor, and three of them are exposed through read-only
/// getters, so a value keeps its contents after creation. default(SUserData) has all ints at 0 and
/// a null DisplayedText.
/// </summary>
public struct SUserData
{
    private int m_nType; // be one of BattleEffectType

    public int Type
    {
        get { return m_nType; }
    }

    private int m_nUserData0;
    private int m_nUserData1;

    private int m_nStringType; // be one of BattleDisplayedString

    public int StringType
    {
        get { return m_nStringType; }
    }

    private string m_strDisplayedText;

    public string DisplayedText
    {
        get { return m_strDisplayedText; }
    }

    /// <summary>
    /// The constructor copies all five arguments as given; type and strType are plain ints, so
    /// nothing here checks them against any range.
    /// </summary>
    public SUserData(int type, int first, int second, int strType, string txt)
    {
        m_nType = type;
        m_nUserData0 = first;
        m_nUserData1 = second;

        m_nStringType = strType;
        m_strDisplayedText = txt;
    }

    public void Destroy()
    {
    }
}



#endregion

/// <summary>
/// Both arrays are null in default(ProductionWtihCost) until code assigns them, and the two int
/// totals start at 0.
/// </summary>
public struct ProductionWtihCost
{
    public uint[] _produceCost;
    public ItemInfo[] _produceItem;

    //打制的装备数量和灰烬的总值
    public int _produceEquipNum;
    public int _totalSopCost;
}

#region HeroDetail
public enum FAV_TYPE
{
    FAV_TYPE_NONE = 0,
    FAV_TYPE_SIGN = 1, //关注
    FAV_TYPE_FRIEND = 2, //好友
    FAV_TYPE_ENEMY = 3		//仇敌

}

public enum FAV_OPER_TYPE
{
    FAV_OPER_LIST = 0,
    FAV_OPER_ADD = 1,
    FAV_OPER_SET = 2,
    FAV_OPER_DELETED = 3, //删除
    FAV_OPER_DELETED_TYPE = 4, //删除

}

public enum FAV_RESULT_TYPE
{

    /// <summary>
    /// SUCCESS is 0, so a result field left at its default reads as success.
    /// </summary>
    FAV_RESULT_SUCCESS = 0,
    FAV_RESULT_FAILED = 1,
    FAV_RESULT_ALREADY_EXIST = 2,
    FAV_RESULT_FULL = 3,

}

#endregion
