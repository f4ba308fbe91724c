/// <summary>
/// Creates empty GCRetGuildBattleInfo packets; the maximum is 21 fixed bytes plus MAX_BATTLE_NUM
/// (10) GUILD_BATTLE_INFO entries.
/// </summary>
public class GCRetGuildBattleInfoFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetGuildBattleInfo ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_GUILD_BATTLE_INFO;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(4 + 8 + 4 + 4 + 1 + GUILD_BATTLE_INFO.GetSize () * GCRetGuildBattleInfo.MAX_BATTLE_NUM);
	}
};
