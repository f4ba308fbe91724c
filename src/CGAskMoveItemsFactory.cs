/// <summary>
/// Creates CGAskMoveItems packets for CMSG_ASK_MOVE_ITEMS, limiting their size to the 8 bytes of
/// one long.
/// </summary>
public class CGAskMoveItemsFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskMoveItems();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_MOVE_ITEMS;
	}
	public override uint GetPacketMaxSize()
	{
		 return sizeof(long);
	}
}
