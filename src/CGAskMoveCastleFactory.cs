/// <summary>
/// Creates CGAskMoveCastle packets for CMSG_ASK_MOVECASTLE with the same fixed 16-byte limit the
/// packet reports.
/// </summary>
public class CGAskMoveCastleFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskMoveCastle();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_MOVECASTLE;
	}
	public override uint GetPacketMaxSize()
	{
		 return 8 + 4 * 2;
	}
}
