/// <summary>
/// Creates empty GCRetGuildInfo packets; the maximum size equals the fixed GUILD_INFO.GetSize().
/// </summary>
public class GCRetGuildInfoFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetGuildInfo ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_GUILD_INFO;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(GUILD_INFO.GetSize ());
	}
};
