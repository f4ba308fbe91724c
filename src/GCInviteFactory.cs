/// <summary>
/// Makes GCInvite packets. Every invite has the same size, so the maximum repeats GetPacketSize's
/// sum.
/// </summary>
public class GCInviteFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCInvite ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_INVITE;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + 8 + 4 + UserDefine.ROLE_NAME_MAX_LEN * 2 + UserDefine.UNION_BRIEF_LEN);
	}
};
