/// <summary>
/// Creates blank GCRetWorldFavOperate packets and reports the same ID and 2-byte size that the
/// packet itself declares.
/// </summary>
public class GCRetWorldFavOperateFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCRetWorldFavOperate();
	}

	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return 1 + 1;
	}
	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_WORLD_FAV_OPERATE;
	}
};
