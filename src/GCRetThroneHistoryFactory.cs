/// <summary>
/// Creates empty GCRetThroneHistory packets; the maximum is two SIZE_UINT8 fields plus MAX_NUM (30)
/// BRIEF_THRONE_MEMBER_INFO entries.
/// </summary>
public class GCRetThroneHistoryFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetThroneHistory ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_THRONE_HISTORY;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(SIZE_UINT8 + SIZE_UINT8 + BRIEF_THRONE_MEMBER_INFO.GetSize () * GCRetThroneHistory.MAX_NUM);
	}
};
