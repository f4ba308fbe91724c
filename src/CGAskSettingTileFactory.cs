/// <summary>
/// Creates CGAskSettingTile packets for CMSG_ASK_SETTING_TILE with the same fixed 16-byte maximum.
/// </summary>
public class CGAskSettingTileFactory : PacketFactory
{
	public override Packet CreatePacket()
	{
		return new CGAskSettingTile();
	}
	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_SETTING_TILE;
	}
	public override uint GetPacketMaxSize()
	{
		 return 8 + 4 * 2;
	}
}
