/// <summary>
/// Creates CGAskPlayerBriefInfo packets and caps them at 49 bytes: 8 for the guid, 1 for the length
/// and 40 for the name buffer.
/// </summary>
public class CGAskPlayerBriefInfoFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskPlayerBriefInfo();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_PLAYER_BRIEF_INFO;
	}
	public override uint GetPacketMaxSize()
	{
		 return 8 + 1 + 40;
	}
}
