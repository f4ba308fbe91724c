/// <summary>
/// Creates CGSetBloodForm packets. The maximum covers two bytes plus MAX_HERO_NUM GUIDs of
/// HERO_GUID_t.GetSize() each.
/// </summary>
public class CGSetBloodFormFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CGSetBloodForm ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_SET_BLOOD_FORM;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(SIZE_UINT8 * 2 + HERO_GUID_t.GetSize () * CGSetBloodForm.MAX_HERO_NUM);
	}
};
