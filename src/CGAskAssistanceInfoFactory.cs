/*
 * Declares the assistance-info types, numbered from 1 (TOTAL 1, DETAIL 2, NUMBER 3), and the
 * factory for their request packet.
 */
using System;

public enum AssistInfoType
{
    ASSISTINFO_TOTAL = 1,
    ASSISTINFO_DETAIL,
    ASSISTINFO_NUMBER
}

public class CGAskAssistanceInfoFactory : PacketFactory
{

    public override Packet CreatePacket()
    {
        return new CGAskAssistanceInfo();
    }

    public override UInt16 GetPacketID()
    {
        return (ushort)PACKET_DEFINE.CMSG_ASK_ASSISTANCEINFO;
    }

    public override UInt32 GetPacketMaxSize()
    {
        // Adds the fields of both branches, 1 + 4 + 8 + 4 = 17, so the bound covers either layout.
        return sizeof(byte) + sizeof(Int32) + sizeof(Int64) + sizeof(UInt32);
    }

}
