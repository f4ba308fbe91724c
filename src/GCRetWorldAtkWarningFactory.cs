/// <summary>
/// Supplies blank GCRetWorldAtkWarning packets to the packet layer, along with their packet ID and
/// a fixed 4004-byte maximum body size.
/// </summary>
public class GCRetWorldAtkWarningFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCRetWorldAtkWarning();
	}

	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return 4004;
	}

	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_WORLD_ATK_WARNING;
	}
};
