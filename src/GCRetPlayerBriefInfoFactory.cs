/// <summary>
/// Creates empty GCRetPlayerBriefInfo packets; the maximum is one result byte plus
/// BRIEF_THRONE_MEMBER_INFO.GetSize().
/// </summary>
public class GCRetPlayerBriefInfoFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetPlayerBriefInfo ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_PLAYER_BRIEF_INFO;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + BRIEF_THRONE_MEMBER_INFO.GetSize ());
	}
};
