/// <summary>
/// Creates CGAskWorldAtkWarning packets for CMSG_ASK_WORLD_ATK_WARNING and bounds them at 8 bytes,
/// the size of the GUID.
/// </summary>
public class CGAskWorldAtkWarningFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskWorldAtkWarning();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_WORLD_ATK_WARNING;
	}
	public override uint GetPacketMaxSize()
	{
		 return sizeof(long);
	}
}
