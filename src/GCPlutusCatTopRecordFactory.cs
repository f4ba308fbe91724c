/// <summary>
/// Creates empty GCPlutusCatTopRecord packets and reports the largest size: a count byte plus
/// MAX_RECORD_NUM (10) player records.
/// </summary>
public class GCPlutusCatTopRecordFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCPlutusCatTopRecord ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_PLUTUS_CAT_TOP_RECORD;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + BRIEF_PLAYER_INFO.GetSize () * GCPlutusCatTopRecord.MAX_RECORD_NUM);
	}
};
