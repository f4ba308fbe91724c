/// <summary>
/// Creates empty GCWorldBossInfo packets for PACKET_GC_WORLD_BOSS_INFO. The largest size is the 18
/// fixed bytes plus ten rank entries.
/// </summary>
public class GCWorldBossInfoFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCWorldBossInfo ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_WORLD_BOSS_INFO;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + 4 + 4 + 4 + 4 + 1 + BOSS_RANK_INFO.GetSize () * GCWorldBossInfo.MAX_RANK_NUM);
	}
};
