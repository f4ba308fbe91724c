/// <summary>
/// Creates CGAskWorldTileList packets for CMSG_ASK_WORLD_TILE_LIST, with an 8-byte maximum covering
/// the index and the radius.
/// </summary>
public class CGAskWorldTileListFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskWorldTileList();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_WORLD_TILE_LIST;
	}
	public override uint GetPacketMaxSize()
	{
		 return sizeof(int) + sizeof(int);
	}
}
