/// <summary>
/// Creates empty GCRetEnterBattle packets; the maximum is 6 header bytes plus MAX_DROP_NUM (20)
/// DROP_ITEM entries.
/// </summary>
public class GCRetEnterBattleFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCRetEnterBattle ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_ENTER_BATTLE;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + 4 + 1 + DROP_ITEM.GetSize () * GCRetEnterBattle.MAX_DROP_NUM);
	}
};
