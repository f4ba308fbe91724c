/// <summary>
/// Creates CGSetBattleForm packets. The maximum size allows the two header bytes and MAX_HERO_NUM
/// hero GUIDs.
/// </summary>
public class CGSetBattleFormFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CGSetBattleForm ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_SET_BATTLE_FORM;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(SIZE_UINT8 * 2 + HERO_GUID_t.GetSize () * CGSetBattleForm.MAX_HERO_NUM);
	}
};
