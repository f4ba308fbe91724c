/// <summary>
/// Creates blank GCTowerInfo packets and reports their ID and their fixed 195-byte size.
/// </summary>
public class GCTowerInfoFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCTowerInfo();
	}
	
	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return (uint)(5*4+3+32+128+12);
	}
	//包ID
	override public ushort GetPacketID()
	{	
		return (ushort)enGCPacketDefine.PACKET_GC_TOWER_INFO;
	}
};
