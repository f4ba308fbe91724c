/// <summary>
/// Creates CGAskWorldBrief packets for CMSG_ASK_WORLD_BRIEF, with an 8-byte maximum equal to the
/// fixed body.
/// </summary>
public class CGAskWorldBriefFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskWorldBrief();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_WORLD_BRIEF;
	}
	public override uint GetPacketMaxSize()
	{
		 return sizeof(long);
	}
}
