/// <summary>
/// Creates empty LCRetCreateChar packets for PACKET_LC_RETCREATECHAR, whose size is always one
/// byte.
/// </summary>
public class LCRetCreateCharFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new LCRetCreateChar ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_LC_RETCREATECHAR;
	}

	public override uint GetPacketMaxSize ()
	{
		return SIZE_UINT8;
	}
};
