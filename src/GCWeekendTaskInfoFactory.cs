/// <summary>
/// Creates blank GCWeekendTaskInfo packets; the size ceiling is exactly the size of one
/// Weekend_TASK_DATA record.
/// </summary>
public class GCWeekendTaskInfoFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCWeekendTaskInfo();
	}

	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return Weekend_TASK_DATA.GetSize();
	}
	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_WEEKEND_TASK_INFO;
	}
};
