/// <summary>
/// Creates CGSetMailFlag packets. The body is fixed, so the maximum equals the packet's own
/// int-plus-byte size.
/// </summary>
public class CGSetMailFlagFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CGSetMailFlag ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_SET_MAIL_FLAG;
	}

	public override uint GetPacketMaxSize ()
	{
		return SIZE_INT32 + SIZE_UINT8;
	}
};
