/// <summary>
/// Creates empty LCStatus packets for PACKET_LC_STATUS; the fixed five-byte body is also the
/// maximum.
/// </summary>
public class LCStatusFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new LCStatus ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_LC_STATUS;
	}

	public override uint GetPacketMaxSize ()
	{
		return SIZE_UINT8 + SIZE_INT32;
	}
};
