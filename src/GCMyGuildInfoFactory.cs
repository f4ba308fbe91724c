/// <summary>
/// Creates empty GCMyGuildInfo packets and reports their largest size: 51 fixed bytes plus 4 bytes
/// for each of GCMyGuildInfo.HERO_MASK_NUM entries.
/// </summary>
public class GCMyGuildInfoFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCMyGuildInfo ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MY_GUILD_INFO;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(4 + 4 + 1 + 1 + 4 + 4 + 4 + 1 + 4 + 4 + 4 + 4 + 4 + 1 + 1 + 1 + 1 + 4 + 4 * GCMyGuildInfo.HERO_MASK_NUM);
	}
};
