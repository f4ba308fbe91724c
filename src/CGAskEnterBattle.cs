/*
 * Client request to enter a battle, sent as a fixed 20-byte body: battle type, level ID, promotion
 * value, opponent GUID, tile index and difficulty, in that order for Read and Write. Besides
 * filling its own field, SetBattleType also records the type on the BattleManager singleton, so
 * building the packet changes client state before anything is sent.
 */
using System;

/// <summary>
/// 数据包，申请进入战斗
/// </summary>
public class CGAskEnterBattle : Packet
{
    // 战斗类型
    byte m_nBattleType;
    // 等级ID
    Int16 m_nLevelID;
    // 提升等级
    Int32 m_bPromoted;
    //对手的 ID
    long m_OpptGuid;
    //战斗地块的 index
    uint m_TileIndex;
    //难度
    byte m_Difficulty;

    public CGAskEnterBattle()
    {
        // The battle type starts at 255, the largest byte value, and all other fields start at
        // zero.
        m_nBattleType = 255;
        m_nLevelID = 0;
        m_bPromoted = 0;
        m_OpptGuid = 0;
        m_TileIndex = 0;
        m_Difficulty = 0;
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_nBattleType);
        iStream.ReadInt16(ref m_nLevelID);
        iStream.ReadInt32(ref m_bPromoted);
        iStream.ReadInt64(ref m_OpptGuid);
        iStream.ReadUInt32(ref m_TileIndex);
        iStream.ReadUInt8(ref m_Difficulty);
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_nBattleType);
        oStream.WriteInt16(m_nLevelID);
        oStream.WriteInt32(m_bPromoted);
        oStream.WriteInt64(m_OpptGuid);
        oStream.WriteUInt32(m_TileIndex);
        oStream.WriteUInt8(m_Difficulty);
        return true;
    }

    public override UInt32 Execute()
    {
        return CGAskEnterBattleHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_ENTERBATTLE;
    }

    public override UInt32 GetPacketSize()
    {
        // 1 + 2 + 4 + 8 + 4 + 1 = 20 bytes; no field is conditional.
        UInt32 size = sizeof(byte) + sizeof(Int16) + sizeof(Int32) + sizeof(Int64) + sizeof(uint) + sizeof(byte);
        return size;
    }

    public byte GetBattleType()
    {
        return m_nBattleType;
    }

    /// <summary>The battle manager keeps the kind asked: the answer carries only the level.</summary>
    public void SetBattleType(byte nType)
    {
        m_nBattleType = nType;
        // The byte is cast directly to BattleType, so the value must follow that enum's numbering.
        Singleton<BattleManager>.Instance.battleType = (BattleType)nType;
    }

    public Int16 GetLevelID()
    {
        return m_nLevelID;
    }

    public void SetLevelID(Int16 levelID)
    {
        m_nLevelID = levelID;
    }

	 public void SetPromoted(Int32 promoted)
    {
        // The promotion value travels as a full 32-bit integer and has no getter.
        m_bPromoted = promoted;
    }

    public void SetOppID(long id)
    {
        m_OpptGuid = id;
    }

    public void SetTileIndex(uint index)
    {
        m_TileIndex = index;
    }

    public void SetDifficulty(byte difficulty)
    {
        m_Difficulty = difficulty;
    }

    public byte GetDifficulty()
    {
        return m_Difficulty;
    }
}
