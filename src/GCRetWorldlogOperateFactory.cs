/// <summary>
/// Creates blank GCRetWorldlogOperate packets and reports their ID and their fixed 6-byte size.
/// </summary>
public class GCRetWorldlogOperateFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCRetWorldlogOperate();
	}

	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return 1+4+1;
	}
	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_WORLDLOG_OPERATE;
	}
};
