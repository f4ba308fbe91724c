/// <summary>
/// Creates CGResumeGame packets for the CMSG_RESUME_GAME id and reports a maximum packet size of
/// zero.
/// </summary>
public class CGResumeGameFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CGResumeGame ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PacketDefine.CMSG_RESUME_GAME;
	}

	public override uint GetPacketMaxSize ()
	{
		return 0;
	}
};
