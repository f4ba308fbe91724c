/// <summary>
/// Builds empty CGAskMail packets for CMSG_ASK_MAIL and caps their size at the one-byte body.
/// </summary>
public class CGAskMailFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskMail();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_MAIL;
	}
	public override uint GetPacketMaxSize()
	{
		 return 1;
	}
}
