/// <summary>
/// Heartbeat packet with no body. Read and Write move no bytes, the size is 0, and Execute only
/// passes it to CGHeartBeatHandler.
/// </summary>
public class CGHeartBeat : Packet
{
	public CGHeartBeat ()
	{
	}

	public override bool Read (SocketInputStream iStream)
	{
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		return true;
	}

	public override uint Execute ()
	{
		return CGHeartBeatHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_HEART_BEAT;
	}

	public override uint GetPacketSize ()
	{
		return 0;
	}
};
