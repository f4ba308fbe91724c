/// <summary>
/// Makes GCConnect packets for the GC connect ID and caps their body at one unsigned byte.
/// </summary>
public class GCConnectFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCConnect ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_CONNECT;
	}

	public override uint GetPacketMaxSize ()
	{
		return SIZE_UINT8;
	}
};
