/// <summary>
/// Creates blank GCReturnMobaData packets; the ceiling is two header bytes plus 20 RANK_INFO
/// records.
/// </summary>
public class GCReturnMobaDataFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCReturnMobaData();
	}

	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		return 1+1+RANK_INFO.GetSize()*20;
	}
	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_MOBA_DATA;
	}
};
