/// <summary>
/// Creates CGAskMyTileDef packets for CMSG_ASK_MY_TILE_DEF with a maximum size of 0, matching their
/// empty body.
/// </summary>
public class CGAskMyTileDefFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskMyTileDef();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_MY_TILE_DEF;
	}
	public override uint GetPacketMaxSize()
	{
		 return 0;
	}
}
