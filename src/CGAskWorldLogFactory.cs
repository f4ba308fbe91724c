/// <summary>
/// Creates CGAskWorldLog packets for CMSG_ASK_WORLD_LOG with a 5-byte maximum: three bytes and one
/// short.
/// </summary>
public class CGAskWorldLogFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskWorldLog();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_WORLD_LOG;
	}
	public override uint GetPacketMaxSize()
	{
		 return sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(short);
	}
}
