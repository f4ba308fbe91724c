/// <summary>
/// Creates blank GCThroneInfo packets; the size ceiling assumes the largest state body.
/// </summary>
public class GCThroneInfoFactory : PacketFactory
{
	override public Packet CreatePacket()
	{
		return new GCThroneInfo();
	}

	// 获取可能收到的包大
	override public uint GetPacketMaxSize()
	{
		int _size = 0;
		_size = 4 + 4 + 4;
		// Adds up the header, the king record, both count bytes, the full assignment and gift
		// arrays, and the mine record.
		_size += BRIEF_THRONE_MEMBER_INFO.GetSize() + 1 + BRIEF_THRONE_MEMBER_INFO.GetSize() * GameDefine.MAX_THRONE_ASSIGNMENTS
			+1+ BRIEF_THRONE_MEMBER_INFO.GetSize()* GameDefine.MAX_THRONE_GIFT + BRIEF_MINE_INFO.GetSize();
		return (uint)_size;
	}
	//包ID
	override public ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_THRONE_INFO;
	}
};
