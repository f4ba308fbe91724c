/// <summary>
/// Creates CGInvite packets. Their maximum size equals the packet's fixed size, the three field
/// sizes summed.
/// </summary>
public class CGInviteFactory : PacketFactory
{
	public CGInviteFactory ()
	{

	}

	public override Packet CreatePacket ()
	{

		return new CGInvite ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PacketType.CMD_CG_INVITE;
	}

	public override uint GetPacketMaxSize ()
	{
		return SIZE_UINT8 + SIZE_INT64 + SIZE_INT32;

	}
};
