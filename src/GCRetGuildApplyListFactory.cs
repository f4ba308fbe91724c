/// <summary>
/// Creates empty GCRetGuildApplyList packets; the maximum is a count byte plus MAX_APPLY_NUM (10)
/// GUILD_APPLY_INFO entries.
/// </summary>
public class GCRetGuildApplyListFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetGuildApplyList ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_GUILD_APPLY_LIST;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + GUILD_APPLY_INFO.GetSize () * GCRetGuildApplyList.MAX_APPLY_NUM);
	}
};
