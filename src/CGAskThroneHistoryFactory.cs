/// <summary>
/// Creates CGAskThroneHistory packets for CMSG_ASK_THRONE_HISTORY, with a two-byte maximum matching
/// the fixed body.
/// </summary>
public class CGAskThroneHistoryFactory : PacketFactory
{ 
	public override Packet CreatePacket()
	{
		return new CGAskThroneHistory();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_THRONE_HISTORY;
	}
	public override uint GetPacketMaxSize()
	{
		 return sizeof(byte) * 2;
	}
}
