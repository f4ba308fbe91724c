/// <summary>
/// Creates blank GCRetWorldMsg packets; the ceiling is two header bytes plus MAX_WORLD_MSG_NUM
/// records at their largest size.
/// </summary>
public class GCRetWorldMsgFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCRetWorldMsg();
	}

	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return (uint)(1+1+WORLD_MSG_INFO.GetMaxSize()*GameDefine.MAX_WORLD_MSG_NUM);
	}
	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_WORLD_MSG;
	}
};
