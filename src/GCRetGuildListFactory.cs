/// <summary>
/// Creates empty GCRetGuildList packets; the maximum is a count byte plus MAX_GUILD_NUM (20)
/// GUILD_BRIEF_INFO entries.
/// </summary>
public class GCRetGuildListFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetGuildList ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_GUILD_LIST;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + GUILD_BRIEF_INFO.GetSize () * GCRetGuildList.MAX_GUILD_NUM);
	}
};
