/// <summary>
/// Creates CGWorldExpedAct packets. The maximum adds two ints, one byte, MAX_HERO_NUM more, and
/// HERO_BRIEF_INFO.GetSize() for each of MAX_ACTIVITY_HERO_NUM heroes.
/// </summary>
public class CGWorldExpedActFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CGWorldExpedAct ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_WORLD_EXPED_ACT;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(SIZE_INT32 * 2 + SIZE_UINT8 + CGWorldExpedAct.MAX_HERO_NUM + HERO_BRIEF_INFO.GetSize () * CGWorldExpedAct.MAX_ACTIVITY_HERO_NUM);
	}
};
