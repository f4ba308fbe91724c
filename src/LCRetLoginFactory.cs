/// <summary>
/// Creates empty LCRetLogin packets for PACKET_LC_RETLOGIN, with a fixed one-byte body.
/// </summary>
public class LCRetLoginFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new LCRetLogin ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_LC_RETLOGIN;
	}

	public override uint GetPacketMaxSize ()
	{
		return SIZE_UINT8;
	}
};
