/*
 * Client request that ends a battle and reports its outcome. It has a fixed 25-byte head (win
 * flag, battle type, level ID, tile index, total damage, total gold, opponent GUID, star byte) and
 * a tail chosen by the battle type. Read, Write and GetPacketSize each branch on m_nBattleType in
 * the same three ways, so the type must be set before writing, and any new branch must be added to
 * all three. The casualty array is replaced as a whole rather than entry by entry.
 */
using System;

/// <summary>
/// 数据包，申请结束战斗
/// </summary>
public class CGAskEndBattle : Packet
{
    //战斗是否成功
    byte m_isWin;
    //战斗的类型
    byte m_nBattleType;
    //要结束的战斗的 ID
    Int16 m_nLevelID;
    //采集地块 index
	Int32 tileIndex;
    //战斗总伤害
    Int32 m_totalHurt;
    //战斗所得金币
    Int32 m_totalGold;
    //玩家英雄伤亡情况
    uint[] m_bloodLoss = new uint[3];
    //战斗双方阵型ID
    Byte m_Line;
    //玩家星级
    Byte m_star;
    //是否真实玩家
    Byte m_isReal;
    // 对方的 ID
    long m_oppositeGuid;
    //额外参数0 
    Byte m_BParam0;


    public CGAskEndBattle()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        // The order here must mirror Write exactly; the star byte comes after the GUID, not with
        // the other single bytes at the start.
        iStream.ReadUInt8(ref m_isWin);
        iStream.ReadUInt8(ref m_nBattleType);
        iStream.ReadInt16(ref m_nLevelID);
		iStream.ReadInt32(ref tileIndex);
        iStream.ReadInt32(ref m_totalHurt);
        iStream.ReadInt32(ref m_totalGold);
        iStream.ReadInt64(ref m_oppositeGuid);
        iStream.ReadUInt8(ref m_star);
        // Practice and boss battles end with the formation, the real-player flag and the extra
        // parameter byte. Competitor battles replace the extra byte with three 32-bit casualty
        // values. Every other type sends only the formation and the real-player flag. Fields
        // outside the chosen branch keep whatever they held before.
        if (m_nBattleType == (byte)PET_BATTLE_TYPE.BATTLE_TYPE_PRACTICE ||
            m_nBattleType == (byte)PET_BATTLE_TYPE.BATTLE_TYPE_BOSS_BATTLE)
        {
            iStream.ReadUInt8(ref m_Line);
            iStream.ReadUInt8(ref m_isReal);
            iStream.ReadUInt8(ref m_BParam0);
        }
        else if (m_nBattleType == (byte)PET_BATTLE_TYPE.BATTLE_TYPE_COMPETITOR)
        {
            iStream.ReadUInt8(ref m_Line);
            iStream.ReadUInt8(ref m_isReal);
            // Exactly three entries are read, matching the three-element array the field starts
            // with.
            for (int i = 0; i < 3; ++i)
            {
                iStream.ReadUInt32(ref m_bloodLoss[i]);
            }
        }
        else
        {
            iStream.ReadUInt8(ref m_Line);
            iStream.ReadUInt8(ref m_isReal);
        }
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_isWin);
        oStream.WriteUInt8(m_nBattleType);
        oStream.WriteInt16(m_nLevelID);
		oStream.WriteInt32(tileIndex);
        oStream.WriteInt32(m_totalHurt);
        oStream.WriteInt32(m_totalGold);
        oStream.WriteInt64(m_oppositeGuid);
        oStream.WriteUInt8(m_star);
        if (m_nBattleType == (byte)PET_BATTLE_TYPE.BATTLE_TYPE_PRACTICE ||
            m_nBattleType == (byte)PET_BATTLE_TYPE.BATTLE_TYPE_BOSS_BATTLE)
        {
            oStream.WriteUInt8(m_Line);
            oStream.WriteUInt8(m_isReal);
            oStream.WriteUInt8(m_BParam0);
        }
        else if (m_nBattleType == (byte)PET_BATTLE_TYPE.BATTLE_TYPE_COMPETITOR)
        {
            oStream.WriteUInt8(m_Line);
            oStream.WriteUInt8(m_isReal);
            // Writes entries 0 to 2, so when the type is competitor, an array passed to
            // setBloodLoss must hold at least three values.
            for (int i = 0; i < 3; ++i)
            {
                oStream.WriteUInt32(m_bloodLoss[i]);
            }
        }
        else
        {
            oStream.WriteUInt8(m_Line);
            oStream.WriteUInt8(m_isReal);
        }
        return true;
    }

    public override UInt32 Execute()
    {
        return CGAskEndBattleHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_ENDBATTLE;
    }

    public override UInt32 GetPacketSize()
    {
        // Head: 3 single bytes (win, type, star) + 2 + 3 * 4 + 8 = 25 bytes.
        UInt32 size = sizeof(byte) * 3 + sizeof(Int16) +
                      sizeof(Int32) * 3 + sizeof(Int64);
        if (m_nBattleType == (byte)PET_BATTLE_TYPE.BATTLE_TYPE_PRACTICE ||
            m_nBattleType == (byte)PET_BATTLE_TYPE.BATTLE_TYPE_BOSS_BATTLE)
        {
            // Here sizeof(Int16) counts the formation and real-player bytes together, and 1 more
            // is added for the extra byte, so practice totals 25 + 3 = 28.
            size += sizeof(Int16) + sizeof(byte) * 1;
        }
        else if (m_nBattleType == (byte)PET_BATTLE_TYPE.BATTLE_TYPE_COMPETITOR)
        {
            // Competitor: 25 + 2 + 3 * 4 = 39 bytes, the largest case.
            size += sizeof(Int16) + sizeof(uint) * 3;
        }
        else
        {
            // Any other type: 25 + 2 = 27 bytes.
            size += sizeof(Int16);
        }

        return size;
    }

    public void setWin(byte nIsWin)
    {
        m_isWin = nIsWin;
    }

    public byte getWin()
    {
        return m_isWin;
    }

    public void setTileIndex(Int32 index)
    {
        tileIndex = index;
    }

    public Int32 getTileIndex()
    {
        return tileIndex;
    }

    public void setTotalHurt(Int32 hurt)
    {
        m_totalHurt = hurt;
    }

    public Int32 getTotalHurt()
    {
        return m_totalHurt;
    }
    
    public void setTotalGold(Int32 gold)
    {
        m_totalGold = gold;
    }

    public Int32 getTotalGold()
    {
        return m_totalGold;
    }

    public byte GetBattleType()
    {
        return m_nBattleType;
    }

    public void SetBattleType(byte nType)
    {
        m_nBattleType = nType;
    }

    public Int16 GetLevelID()
    {
        return m_nLevelID;
    }

    public void SetLevelID(Int16 levelID)
    {
        m_nLevelID = levelID;
    }

    public long GetOppositeGuid()
    {
        return m_oppositeGuid;
    }

    public void SetOppositeGuid(long id)
    {
        m_oppositeGuid = id;
    }
    /// <summary>
    /// 设置玩家星级
    /// </summary>
    public void setStar(byte nStar)
    {
        m_star = nStar;
    }
    /// <summary>
    /// 获取玩家星级
    /// </summary>
    public byte getStar()
    {
        return m_star;
    }
    /// <summary>
    /// 设置双方阵型
    /// </summary>
    public void setLine(byte nLine)
    {
        m_Line = nLine;
    }
    /// <summary>
    /// 获取双方阵型
    /// </summary>
    public byte getLine()
    {
        return m_Line;
    }
    /// <summary>
    /// 设置是否真实玩家
    /// </summary>
    public void setReal(byte nIsReal)
    {
        m_isReal = nIsReal;
    }
    /// <summary>
    /// 获取是否真实玩家
    /// </summary>
    public byte getReal()
    {
        return m_isReal;
    }
    /// <summary>
    /// 设置额外参数0
    /// </summary>
    public void setBParam0(byte nParam)
    {
        m_BParam0 = nParam;
    }
    /// <summary>
    /// 获取额外参数0
    /// </summary>
    public byte getBParam0()
    {
        return m_BParam0;
    }
    /// <summary>
    /// 设置双方伤亡情况
    /// </summary>
    public void setBloodLoss(uint[] bloodLoss)
    {
        // Stores the caller's array reference, so changes the caller makes later show up in the
        // next Write.
        m_bloodLoss = bloodLoss;
    }
    /// <summary>
    /// 获取双方伤亡情况
    /// </summary>
    public uint[] getBloodLoss()
    {
        return m_bloodLoss;
    }
}
