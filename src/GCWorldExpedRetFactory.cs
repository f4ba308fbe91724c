/// <summary>
/// Creates empty GCWorldExpedRet packets for PACKET_GC_WORLD_EXPED_RET, whose size is one byte.
/// </summary>
public class GCWorldExpedRetFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCWorldExpedRet ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_WORLD_EXPED_RET;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1);
	}
};
