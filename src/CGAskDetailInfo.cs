/*
 * Client request for detail info made of an ask-type byte followed by a 64-bit GUID, always 1 + 8
 * = 9 bytes. Unlike the assistance request, the type does not change the layout: the GUID is
 * always read and written. Execute passes the packet to CGAskDetailInfoHandler.
 */
using System;

public class CGAskDetailInfo : Packet
{
    byte m_AskType;
    long m_Guid;

    public CGAskDetailInfo()
    {
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_AskType);
        iStream.ReadInt64(ref m_Guid);
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_AskType);
        oStream.WriteInt64(m_Guid);
        return true;
    }

    public override UInt32 Execute()
    {
        return (ushort)CGAskDetailInfoHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_DETAILINFO;
    }

    public override UInt32 GetPacketSize()
    {
        return sizeof(byte) + sizeof(Int64);
    }

    public void SetAskType(byte type)
    {
        m_AskType = type;
    }

    public byte GetAskType()
    {
        return m_AskType;
    }

    public void SetGuid(long Guid)
    {
        m_Guid = Guid;
    }

    public long GetGuid()
    {
        return m_Guid;
    }
}
