/// <summary>
/// Creates CGConnect packets for the CMD_CG_CONNECT id and reports a fixed maximum size of 93
/// bytes.
/// </summary>
public class CGConnectFactory : PacketFactory
{
	public CGConnectFactory ()
	{
	}

	public override Packet CreatePacket ()
	{

		return new CGConnect ();
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_CONNECT;
	}

	public override uint GetPacketMaxSize ()
	{
		return 93;
	}
};
