/// <summary>
/// Makes GCMissionInfo packets. The maximum is the 2-byte count plus 200 missions, the cap Read
/// clamps to.
/// </summary>
public class GCMissionInfoFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCMissionInfo ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MISSION_INFO;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(2 + MISSION_INFO.GetSize () * GCMissionInfo.MAX_MISSION_NUM);
	}
};
