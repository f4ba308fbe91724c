/// <summary>
/// Creates blank GCSummonInfo packets and reports their ID and their fixed 40-byte size.
/// </summary>
public class GCSummonInfoFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCSummonInfo();
	}
	
	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return 4 + 4 + 4 +4+ 4 + 4 +4+ 4 + 4 + 4;
	}
	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_SUMMON_INFO;
	}
};
