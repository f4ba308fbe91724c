/*
 * Encodes a request under CMSG_ASK_WORLD_LOG as three single bytes (type, log type, main type)
 * followed by a 16-bit index. Read and Write use that same order, so reordering one without the
 * other would shift every later field. Callers set each field with the lower-case setters before
 * Write, and Execute passes the packet to CGAskWorldLogHandler.
 */
using System;

public class CGAskWorldLog : Packet
{
    private byte m_Type;
    private byte m_LogType;
    private byte m_MainType;
    private short m_Index;

    public CGAskWorldLog()
    {
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_Type);
        iStream.ReadUInt8(ref m_LogType);
        iStream.ReadUInt8(ref m_MainType);
        iStream.ReadInt16(ref m_Index);

        return (true);
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_Type);
        oStream.WriteUInt8(m_LogType);
        oStream.WriteUInt8(m_MainType);
        oStream.WriteInt16(m_Index);
        return (true);
    }

    public override uint Execute()
    {
        return CGAskWorldLogHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_WORLD_LOG;
    }

    public override uint GetPacketSize()
    {
        // 1 + 1 + 1 + 2 = 5 bytes.
        uint PacketSize = sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(short);
        return PacketSize;
    }


    public void setType(byte Type)
    {
        m_Type = Type;
    }

    public void setLogType(byte Type)
    {
        m_LogType = Type;
    }

    public void setMainType(byte Type)
    {
        m_MainType = Type;
    }

    public void setIndex(short index)
    {
        m_Index = index;
    }

};
