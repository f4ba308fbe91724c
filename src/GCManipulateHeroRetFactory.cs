/// <summary>
/// Makes GCManipulateHeroRet packets and accepts a body of at most 24 bytes.
/// </summary>
public class GCManipulateHeroRetFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCManipulateHeroRet ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MANIPULATEHERORET;
	}

	public override uint GetPacketMaxSize ()
	{
		return 24;
	}
};
