/*
 * Defines fixed-layout log records for item spending, energy use, currency changes, item changes,
 * hero acquisition, hero levelling, hero upgrades, and single-player and MOBA match results. It
 * also defines a 12-byte two-part identifier and a hero count constant. Each record struct has a
 * Write method that emits its fields in a fixed order onto a SocketOutputStream, and a static Size
 * that returns the byte count of that layout. Size and Write must change together, because the
 * constant is the sum of the widths Write emits, with each time field written as 20 bytes.
 * HERO_GUID_t also reads itself back from a SocketInputStream in the same order it writes.
 */
using UnityEngine;
using System;

/*道具支出流水*/
public struct ItemMoneyFlow
{
	public Int64	OpenID;				//平台ID

	public byte		PlayerLevel;		//!角色等级

	/// <summary>
	/// Write passes a length of 20 for this array, so it takes 20 bytes of the record.
	/// </summary>
	public byte[]	dtEventTime;		//!发生时间

	public byte		MoneyType;			//!货币类型

	public int		MoneyCost;			//!消费数量

	public byte		ItemType;				//!物品类型

	public Int16	ItemID;				//!物品ID

	public Int16	ItemNum;			//!购买数量

	public Int16	ItemAfter;			//!购买后结果

	/// <summary>
	/// The call order here is the wire order, so swapping two calls changes the layout a reader
	/// sees even though Size stays the same.
	/// </summary>
	public void Write(SocketOutputStream oStream)	
	{
		oStream.WriteInt64(OpenID);
		oStream.WriteUInt8(PlayerLevel);
		oStream.Write(dtEventTime, 20);
		oStream.WriteUInt8(MoneyType);
		oStream.WriteInt32(MoneyCost);
		oStream.WriteUInt8(ItemType);
		oStream.WriteInt16(ItemID);
		oStream.WriteInt16(ItemNum);
		oStream.WriteInt16(ItemAfter);
	}

	/// <summary>
	/// 8 (OpenID) + 1 + 20 (time) + 1 + 4 (MoneyCost) + 1 + 2 + 2 + 2 = 41.
	/// </summary>
	public static uint Size()
	{
		return 41;
	}
}

/*体力消费流水*/
public struct EnergyConsumeFlow
{
	public Int64	OpenID;				//平台ID

	public byte		PlayerLevel;		//!角色等级

	public byte		PlayerVIPLv;		//!角色VIP等级

	public byte[]	dtEventTime;		//!发生时间

	public byte		Type;				//!类型

	public byte		FlowType;			//!消费途径

	public byte		Num ;				//!购买数量

	public byte		EarnType;			//!产出类型

	public Int16	EarnCost;			//!体力单价

	public Int16	Before;				//!购买前值

	public Int16	After;				//!购买后值

	/// <summary>
	/// Unlike ItemMoneyFlow, a VIP level byte sits between the level and the time field.
	/// </summary>
	public void Write(SocketOutputStream oStream)	
	{
		oStream.WriteInt64(OpenID);
		oStream.WriteUInt8(PlayerLevel);
		oStream.WriteUInt8(PlayerVIPLv);
		oStream.Write(dtEventTime, 20);
		oStream.WriteUInt8(Type);
		oStream.WriteUInt8(FlowType);
		oStream.WriteUInt8(Num);
		oStream.WriteUInt8(EarnType);
		oStream.WriteInt16(EarnCost);
		oStream.WriteInt16(Before);
		oStream.WriteInt16(After);
	}

	/// <summary>
	/// 8 + 1 + 1 + 20 + four single bytes + three Int16 values = 8 + 2 + 20 + 4 + 6 = 40.
	/// </summary>
	public static uint Size()
	{
		return 40;
	}
}

/*货币流水*/
public struct MoneyFlow
{
	public Int64	OpenID;				//平台ID

	public byte		PlayerLevel;		//!角色等级

	public byte[]	dtEventTime;			//! 发生时间

	public byte		MoneyType;			//!货币类型

	public byte		MoneyOpType;		//!产出方式

	public int		Before;				//!交换前货币值

	public int		Changed;			//!交换前后增加/减少值

	public int		After;				//!交换后货币值


	/// <summary>
	/// The three Int32 values go out as Before, Changed, After.
	/// </summary>
	public void Write(SocketOutputStream oStream)	
	{
		oStream.WriteInt64(OpenID);
		oStream.WriteUInt8(PlayerLevel);
		oStream.Write(dtEventTime, 20);
		oStream.WriteUInt8(MoneyType);
		oStream.WriteUInt8(MoneyOpType);
		oStream.WriteInt32(Before);
		oStream.WriteInt32(Changed);
		oStream.WriteInt32(After);
	}

	/// <summary>
	/// 8 + 1 + 20 + 1 + 1 + 3 × 4 = 43.
	/// </summary>
	public static uint Size()
	{
		return 43;
	}
}
/*道具流水*/
public struct ItemFlow
{
	public Int64	OpenID;				//平台ID

	public byte[]	dtEventTime;		//!发生时间

	public byte		ItemType;				//!道具种类

	public Int16	ItemID;				//!道具ID

	public byte		ItemOpType;			//!操作方式

	public Int16	Count;				//!数量

	public Int16	After;				//!操作后值

	/// <summary>
	/// This record has no player level, so the time field follows OpenID directly.
	/// </summary>
	public void Write(SocketOutputStream oStream)	
	{
		oStream.WriteInt64(OpenID);
		oStream.Write(dtEventTime, 20);
		oStream.WriteUInt8(ItemType);
		oStream.WriteInt16(ItemID);
		oStream.WriteUInt8(ItemOpType);
		oStream.WriteInt16(Count);
		oStream.WriteInt16(After);
	}

	public static uint Size()
	{
		// 8 + 20 + 1 + 2 + 1 + 2 + 2 = 36.
		return 36;
	}
}
/*英雄获得*/
public struct HeroGet
{
	public Int64	OpenID;				//平台ID

	public byte[]	dtEventTime;		//!发生时间

	public byte		HeroType;				//!英雄种类

	public byte		HeroID;				//!英雄ID

	public byte		GetType;			//!购买类型

	public int		MoneyCost;			//!消费金钱

	public Int16	DiamondCost;		//!消费钻石

	public void Write(SocketOutputStream oStream)	
	{
		oStream.WriteInt64(OpenID);
		oStream.Write(dtEventTime, 20);
		oStream.WriteUInt8(HeroType);
		oStream.WriteUInt8(HeroID);
		oStream.WriteUInt8(GetType);
		oStream.WriteInt32(MoneyCost);
		oStream.WriteInt16(DiamondCost);
	}

	public static uint Size()
	{
		// 8 + 20 + three single bytes + 4 (MoneyCost) + 2 (DiamondCost) = 37.
		return 37;
	}
}
/*英雄升级*/
public struct HeroLevelUp
{
	public Int64	OpenID;				//平台ID

    public byte[]   dtEventTime;		//!发生时间

	public byte		HeroType;				//!英雄种类

	public byte		HeroID;				//!英雄ID

	public byte		LevelUpType;		//!升级途径

	public Int16	Cost;				//!升级花费

	public byte		Before;				//!升级前等级

	public byte		After;				//!升级后等级


	public void Write(SocketOutputStream oStream)	
	{
		oStream.WriteInt64(OpenID);
		oStream.Write(dtEventTime, 20);
		oStream.WriteUInt8(HeroType);
		oStream.WriteUInt8(HeroID);
		oStream.WriteUInt8(LevelUpType);
		oStream.WriteInt16(Cost);
		oStream.WriteUInt8(Before);
		oStream.WriteUInt8(After);
	}

	public static uint Size()
	{
		// 8 + 20 + three single bytes + 2 (Cost) + 1 + 1 = 35.
		return 35;
	}
}
/*英雄提阶*/
public struct HeroUpgrade
{
	public Int64	OpenID;				//平台ID

	public byte[]	dtEventTime;		//!发生时间

	public byte		HeroType;				//!英雄种类

	public byte		HeroID;				//!英雄ID

	public byte		Type;				//!提升方式

	public byte		Before;				//!提升前数量

	public byte		After;				//!提升后数量

	public int		Cost;				//!花费金钱

	public void Write(SocketOutputStream oStream)	
	{
		oStream.WriteInt64(OpenID);
		oStream.Write(dtEventTime, 20);
		oStream.WriteUInt8(HeroType);
		oStream.WriteUInt8(HeroID);
		oStream.WriteUInt8(Type);
		oStream.WriteUInt8(Before);
		oStream.WriteUInt8(After);
		oStream.WriteInt32(Cost);
	}

	public static uint Size()
	{
		// 8 + 20 + five single bytes + 4 (Cost) = 37.
		return 37;
	}
}
/*单人关卡结束*/
public struct SingleGameTotal
{
	public Int64	OpenID;				//平台ID

	public byte		Mode;				//!战斗模式,单人,多人

	public byte		LevelID;			//!副本ID

	public  byte[]	szStartTime;		//!开始时间

	public Int16	Duration;			//!耗时

	public Int16	ExpChange;			//!经验变化

	public Int16	MoneyChange;		//!金钱变化

	public Int16	EnergyChange;		//!体力变化

	public byte		TopComboNum;		//!最高连击数

	public byte		AutoSwitchCount;	//!自动切换次数

	public Int16	AutoSwitchDuration;	//!自动切换耗时(s)

	public byte		HeroID;				//!英雄ID

	public byte		HeroSkill1Count;	//!玩家战斗中释放英雄技能1的次数

	public byte		HeroSkill2Count;	//!玩家战斗中释放英雄技能2的次数

	/// <summary>
	/// Here the 20-byte time field comes third, after the two mode and level bytes.
	/// </summary>
	public void Write(SocketOutputStream oStream)	
	{
		oStream.WriteInt64(OpenID);
		oStream.WriteUInt8(Mode);
		oStream.WriteUInt8(LevelID);
		oStream.Write(szStartTime, 20);
		oStream.WriteInt16(Duration);
		oStream.WriteInt16(ExpChange);
		oStream.WriteInt16(MoneyChange);
		oStream.WriteInt16(EnergyChange);
		oStream.WriteUInt8(TopComboNum);
		oStream.WriteUInt8(AutoSwitchCount);
		oStream.WriteInt16(AutoSwitchDuration);
		oStream.WriteUInt8(HeroID);
		oStream.WriteUInt8(HeroSkill1Count);
		oStream.WriteUInt8(HeroSkill2Count);
	}
	public static uint Size()	
	{	
		// 8 + 1 + 1 + 20 + 4 × 2 + 1 + 1 + 2 + 3 × 1 = 45.
		return 45;
	}
}
/*MOBA关卡结束*/
public struct MobaGameTotal
{
	public Int64	OpenID;							//游戏ID

	public byte		PlayerVIPLv;				//!角色VIP等级

	public byte		PlayerLevel;				//!角色等级

	public Int16	EnterMOBAEnergy;			//!战斗消耗体力

	public byte		MapMode;					//!战斗地图类型

	public Int16	PlayerScore;				//!玩家今天的MOBA的积分

	public Int16	PlayerRank;					//!玩家排名

	public byte[]	PlayerHeroIDs;		//!玩家出战的3个英雄ID

	public Int16[]	PlayerHeroStates;		//!玩家出战的3个英雄装备穿戴情况

	public Int16	PlayerTeamPower;			//!玩家阵容战斗力

	public Int16	EnemyScore;					//!敌手今天的MOBA积分

	public Int16	EnemyRank;					//!敌手排名

	public byte[]	EnemyHeroIDs;		//!敌手方3个英雄ID

	public Int16[]	EnemyHeroStates;		//!敌手方3个英雄的装备状况

	public Int16	EnemyTeamPower;				//!敌手阵容战斗力

	public byte		BuffAtkColCount;			//!吃到的集池增幅统计

	public byte		BuffDefColCount;			//!吃到的防数增幅统计

	public byte		BuffHpColCount;				//!吃到的HP增幅统计

	public Int16	PlayerKillNeutralCount;		//!玩家方击杀中立单位的数量

	public Int16	AIKillNeutralCount;			//!敌手方击杀中立单位的数量

	public  byte[]	BattleStartTime;			//!战斗开始时间

	public  byte[]	BattleEndTime;				//!战斗结束时间

	public Int16	BattleDuration;				//!战斗时间(MS)

	public byte		BattleResult;				//!战斗结束时游戏进行到的阶段

	public byte		BattleScore;				//!玩家战斗中获得的分数

	/// <summary>
	/// Both hero ID arrays are written as 3 bytes, and both state arrays are indexed 0 to 2. Each
	/// state array must therefore have at least three elements, or the loops throw.
	/// </summary>
	public void Write(SocketOutputStream oStream)	
	{
		oStream.WriteInt64(OpenID);
		oStream.WriteUInt8(PlayerVIPLv);
		oStream.WriteUInt8(PlayerLevel);
		oStream.WriteInt16(EnterMOBAEnergy);
		oStream.WriteUInt8(MapMode);
		oStream.WriteInt16(PlayerScore);
		oStream.WriteInt16(PlayerRank);
		oStream.Write(PlayerHeroIDs, 3);
		// Each state is an Int16, so this loop adds 6 bytes.
		for (int i = 0; i < 3; i++) oStream.WriteInt16(PlayerHeroStates[i]);
		oStream.WriteInt16(PlayerTeamPower);
		oStream.WriteInt16(EnemyScore);
		oStream.WriteInt16(EnemyRank);
		oStream.Write(EnemyHeroIDs, 3);
		for (int i = 0; i < 3; i++) oStream.WriteInt16(EnemyHeroStates[i]);
		oStream.WriteInt16(EnemyTeamPower);
		oStream.WriteUInt8(BuffAtkColCount);
		oStream.WriteUInt8(BuffDefColCount);
		oStream.WriteUInt8(BuffHpColCount);
		oStream.WriteInt16(PlayerKillNeutralCount);
		oStream.WriteInt16(AIKillNeutralCount);
		oStream.Write(BattleStartTime, 20);
		oStream.Write(BattleEndTime, 20);
		oStream.WriteInt16(BattleDuration);
		oStream.WriteUInt8(BattleResult);
		oStream.WriteUInt8(BattleScore);
	}
	public static uint Size()	
	{	
		// 8+1+1+2+1+2+2 = 17, +3 IDs +6 states = 26, +2+2+2 = 32, +3 +6 = 41, +2 = 43, +3 buff
		// bytes = 46, +2+2 = 50, +20+20 = 90, +2 = 92, +1+1 = 94.
		return 94;
	}
}

/// <summary>
/// Holds a value as a signed 64-bit high part and an unsigned 32-bit low part; all zero means
/// empty, which is the state after construction or Reset.
/// </summary>
public class HERO_GUID_t	//这个结构是用于表现的部分
{
 	
    long					m_uHighSection;		
	uint					m_uLowSection;
	
	//constructor
    public HERO_GUID_t()
	{
		m_uHighSection	=	0;
		m_uLowSection	=	0;
    }
	
	public static uint GetSize()
	{
		// 8 bytes for the high part plus 4 for the low part, matching Read and Write.
		return 12;
	}
	//添加检测是否为空
	public bool IsNull()
	{
	    // Both parts must be zero; for example, high 0 with low 5 is not null.
	    if(0 == m_uHighSection && 0 == m_uLowSection)
	    {
	        return true;
	    }
	    
	    return false;
	}
	//初始化
	public void Init(long GUID, uint Index)
	{
		m_uHighSection = GUID; 
		m_uLowSection = Index;
	}
	//重置
	public void Reset()
	{
		m_uHighSection	=	0; 
		m_uLowSection  =	0;
	}
	
	//数据流Read	入口
	public void Read(SocketInputStream iStream)
	{
		// The high part is read before the low part, the same order Write uses, so a written value
		// reads back unchanged.
		iStream.ReadInt64(ref m_uHighSection);
		iStream.ReadUInt32(ref m_uLowSection);
	}
	
	//数据流Write入口
	public void Write(SocketOutputStream oStream)
	{
		oStream.WriteInt64(m_uHighSection);
		oStream.WriteUInt32(m_uLowSection);
	}
	
	
	//获取高位或存档GUID
	public long GetHighSection()
	{
		return m_uHighSection;
	}
	//获取低位或DB索引值
	public uint GetLowSection()
	{
		return m_uLowSection;
	}	
	//设置低位
	public void SetLowSection(uint newLowSection)
	{
		m_uLowSection = newLowSection;
	}
	//设置高位
	public void SetHighSection(long newHighSection)
	{
	    m_uHighSection = newHighSection;
	}
}

public class DB_Struct
{
    public const int HUMAN_HERO_MAX_COUNT = 255;     //人物拥有的最大英雄数量
}
