/// <summary>
/// Creates CGAskTileInfo packets for CMSG_ASK_TILE_INFO, with a 4-byte maximum equal to one int.
/// </summary>
public class CGAskTileInfoFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskTileInfo();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_TILE_INFO;
	}
	public override uint GetPacketMaxSize()
	{
		 return sizeof(int);
	}
}
