/// <summary>
/// Creates blank GCRetWorldLog packets; the size ceiling is one type byte plus the largest list
/// that WORLDLOG_LIST allows.
/// </summary>
public class GCRetWorldLogFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCRetWorldLog();
	}

	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return 1+WORLDLOG_LIST.GetMaxListSize();
	}
	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_WORLD_LOG;
	}
};
