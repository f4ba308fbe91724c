/// <summary>
/// Creates CGAskOccupyTile packets for CMSG_ASK_OCCUPY_TILE, using the same formula as the packet's
/// GetPacketSize because every field has a fixed size.
/// </summary>
public class CGAskOccupyTileFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
        return new CGAskOccupyTile();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_OCCUPY_TILE;
	}
	public override uint GetPacketMaxSize()
	{
		 return ((uint)(sizeof(int) + sizeof(byte) * 3 + HERO_BRIEF_INFO.GetSize() * 3 + sizeof(byte)));
	}
}
