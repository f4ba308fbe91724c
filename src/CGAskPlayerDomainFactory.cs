/// <summary>
/// Creates CGAskPlayerDomain packets for CMSG_ASK_PLAYER_DOMAIN, with an 8-byte maximum equal to
/// the fixed body.
/// </summary>
public class CGAskPlayerDomainFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskPlayerDomain();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_PLAYER_DOMAIN;
	}
	public override uint GetPacketMaxSize()
	{
		 return sizeof(long);
	}
}
