/// <summary>
/// Creates blank GCSystemMsg packets; the ceiling is 10 header bytes plus 256 content bytes.
/// </summary>
public class GCSystemMsgFactory : PacketFactory
{

	override public Packet CreatePacket()
	{
		return new GCSystemMsg();
	}

	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return 8 + 2 + 256 * 1;
	}
	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_SYSTEM_MSG;
	}
};
