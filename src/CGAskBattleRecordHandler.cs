/*
 * Returns PACKET_EXE_NOTREMOVE without reading or acting on the packet.
 */
using UnityEngine;

public class CGAskBattleRecordHandler
{

    public static uint Execute(CGAskBattleRecord pPacket)
    {
        return PACKET_EXE.PACKET_EXE_NOTREMOVE;
    }
}
