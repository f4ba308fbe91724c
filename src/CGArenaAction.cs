/*
 * Client request whose whole body is one ask-type byte, sent under ID CMSG_ASK_ARENAACTION. Read
 * and Write move only that byte, so GetPacketSize is fixed at 1, and Execute passes the packet to
 * CGArenaActionHandler.
 */
using System;

public class CGArenaAction : Packet
{
    byte m_AskType;

    public CGArenaAction()
    {
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_AskType);

        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_AskType);

        return true;
    }

    public override UInt32 Execute()
    {
        // The handler's result is cast to ushort before it widens to UInt32, so only its low 16
        // bits come back.
        return (ushort)CGArenaActionHandler.Execute(this);
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_ARENAACTION;
    }

    public override UInt32 GetPacketSize()
    {
        return sizeof(byte);
    }

    public void SetAskType(byte type)
    {
        m_AskType = type;
    }

    public byte GetAskType()
    {
        return m_AskType;
    }
}
