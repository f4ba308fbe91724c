using UnityEngine;

/// <summary>
/// A tile is in exactly one of these states at a time.
/// </summary>
public enum TileState
{
    eTS_Normal,                 //正常状态
    eTS_InBattle,               //战斗中
    eTS_InManipulate,           //操作中
}

/// <summary>
/// Values are implicit from 0 in declaration order, so inserting a member renumbers every later
/// one.
/// </summary>
public enum TileType
{
    eTile_None,                 //未知
    eTile_Normal,               //一般地块
    eTile_GoldBig,              //金币地块
    eTile_GoldMid,              //金币地块
    eTile_GoldSmall,            //金币地块
    /// <summary>
    /// The potion members use the eTime_ prefix rather than eTile_; references must use that
    /// spelling.
    /// </summary>
    eTime_PotionBig,            //药水地块
    eTime_PotionMid,            //药水地块
    eTime_PotionSmall,          //药水地块
    eTile_DiamondBig,           //钻石地块
    eTile_DiamondMid,           //钻石地块
    eTile_DiamondSmall,         //钻石地块
    eTile_Castle,               //城堡
}

public enum TilePrefabTypes
{
    eTPT_Normal,                //一般地块
    eTPT_Monster,               //野外地块
    eTPT_Main,                  //主城
    eTPT_Friend,                //友方地块
    eTPT_Enemy,                 //敌方地块
    eTPT_Activity,              //活动地块
    eTPT_Boss,                  //世界BOSS
	eTPT_Gem,					//宝石地块
    /// <summary>
    /// Name is spelled eTPT_Twoer; keep that spelling in references.
    /// </summary>
    eTPT_Twoer,					//魔塔
}

public enum TileOutlineTypes
{
    eTOT_Domain,                //领域
    eTOT_Water,                 //水面
    eTOT_Area,                  //区域
    eTOT_Area2,                 //区域2
}

/// <summary>
/// Six directions, one per edge of a hexagonal tile outline, numbered 0 to 5 in declaration order.
/// </summary>
public enum TileOutlineIds
{
    eTOI_NorthEast,             //东北
    eTOI_North,                 //正北
    eTOI_NorthWest,             //西北
    eTOI_SouthWest,             //西南
    eTOI_South,                 //正南
    eTOI_SouthEast,             //东南
}

public delegate void TileBackClickDlg();
