/// <summary>
/// Makes empty GCClanCraft packets, and its maximum size allows for all MAX_GUILD_NUM guilds.
/// </summary>
public class GCClanCraftFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCClanCraft ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_CLAN_CRAFT;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + 1 + GUILD_BRIEF_INFO.GetSize () * GCClanCraft.MAX_GUILD_NUM);
	}
};
