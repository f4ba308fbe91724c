/// <summary>
/// Makes GCMissionSubmitRet packets, whose body is always 6 bytes: the type, the task ID and the
/// result.
/// </summary>
public class GCMissionSubmitRetFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCMissionSubmitRet ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MISSION_SUBMIT_RET;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(1 + 4 + 1);
	}
};
