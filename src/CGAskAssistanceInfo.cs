/*
 * Client request for assistance info whose layout depends on its first byte. ASSISTINFO_TOTAL adds
 * a 32-bit tile index, ASSISTINFO_DETAIL adds a 64-bit assist GUID and a 32-bit start time, and
 * any other value sends the type byte alone. Read, Write and GetPacketSize all branch on the same
 * field, so the type must be set before the other fields matter and before writing.
 */
using System;

public class CGAskAssistanceInfo : Packet
{
    byte m_AssistInfoType;
    int m_TileIndex;
    long m_AssistGuid;
    UInt32 m_StartTime;

    public CGAskAssistanceInfo()
    {
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_AssistInfoType);

        // The type byte is read first because it decides which fields follow; the fields of the
        // branch not taken keep their previous values.
        if (m_AssistInfoType == (byte)AssistInfoType.ASSISTINFO_TOTAL)
        {
            iStream.ReadInt32(ref m_TileIndex);
        }
        else if (m_AssistInfoType == (byte)AssistInfoType.ASSISTINFO_DETAIL)
        {
            iStream.ReadInt64(ref m_AssistGuid);
            iStream.ReadUInt32(ref m_StartTime);
        }
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_AssistInfoType);
        if (m_AssistInfoType == (byte)AssistInfoType.ASSISTINFO_TOTAL)
        {
            oStream.WriteInt32(m_TileIndex);
        }
        else if (m_AssistInfoType == (byte)AssistInfoType.ASSISTINFO_DETAIL)
        {
            oStream.WriteInt64(m_AssistGuid);
            oStream.WriteUInt32(m_StartTime);
        }
        return true;
    }

    public override UInt32 Execute()
    {
        return CGAskAssistanceInfoHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_ASSISTANCEINFO;
    }

    public override UInt32 GetPacketSize()
    {
        // Worked sizes: TOTAL is 1 + 4 = 5 bytes, DETAIL is 1 + 8 + 4 = 13, and any other type is
        // 1.
        UInt32 iSize = sizeof(byte);
        if (m_AssistInfoType == (byte)AssistInfoType.ASSISTINFO_TOTAL)
        {
            iSize += sizeof(Int32);
        }
        else if (m_AssistInfoType == (byte)AssistInfoType.ASSISTINFO_DETAIL)
        {
            iSize += sizeof(Int64) + sizeof(UInt32);
        }
        return iSize;
    }

    public void SetTileIndex(int index)
    {
        m_TileIndex = index;
    }

    public int GetTileIndex()
    {
        return m_TileIndex;
    }

    public void SetAssistInfoType(byte assistInfo)
    {
        m_AssistInfoType = assistInfo;
    }

    public byte GetAssistInfoType()
    {
        return m_AssistInfoType;
    }
    
    public void SetAssistGuid(long assistGuid)
    {
        m_AssistGuid = assistGuid;
    }

    public void SetStartTime(UInt32 startTime)
    {
        m_StartTime = startTime;
    }
}
