/// <summary>
/// Creates blank GCSerialCheckinInfo packets and reports their ID and their fixed 3-byte size.
/// </summary>
public class GCSerialCheckinInfoFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCSerialCheckinInfo();
	}

	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return 1+1+1;
	}
	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_SERIAL_CHECKIN_INFO;
	}
};
