/// <summary>
/// Creates the empty CGHeartBeat packet and reports a maximum body size of 0.
/// </summary>
public class CGHeartBeatFactory : PacketFactory
{
	public CGHeartBeatFactory ()
	{
	}

	public override Packet CreatePacket ()
	{
		return new CGHeartBeat ();
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_HEART_BEAT;
	}

	public override uint GetPacketMaxSize ()
	{
		return 0;
	}
};
