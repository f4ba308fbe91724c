/// <summary>
/// Creates CGContestAction packets. The maximum size counts the action byte, the 15-byte form and
/// the cheer byte, although one packet carries at most one of the last two.
/// </summary>
public class CGContestActionFactory : PacketFactory
{
	public CGContestActionFactory ()
	{
	}

	public override Packet CreatePacket ()
	{
		return new CGContestAction ();
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_CONTEST_ACTION;
	}

	public override uint GetPacketMaxSize ()
	{
		uint ret = SIZE_UINT8;
		ret += 15;
		ret += SIZE_UINT8;
		
		return ret;
	}
};
