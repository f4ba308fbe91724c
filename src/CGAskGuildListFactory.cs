/// <summary>
/// Creates CGAskGuildList packets for the CMSG_ASK_GUILD_LIST id and reports 13 bytes as their
/// maximum size.
/// </summary>
public class CGAskGuildListFactory : PacketFactory
{ 
	public override Packet CreatePacket()
	{
		return new CGAskGuildList();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_GUILD_LIST;
	}
	public override uint GetPacketMaxSize()
	{
		 return 13;
	}
}
