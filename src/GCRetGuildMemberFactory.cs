/// <summary>
/// Creates empty GCRetGuildMember packets; the maximum is a count byte plus MAX_MEMBER_NUM (50)
/// GUILD_MEMBER_INFO entries.
/// </summary>
public class GCRetGuildMemberFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetGuildMember ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_GUILD_MEMBER;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + GUILD_MEMBER_INFO.GetSize () * GCRetGuildMember.MAX_MEMBER_NUM);
	}
};
