/// <summary>
/// Takes a received CGContestAction, acts on nothing and returns PACKET_EXE_CONTINUE.
/// </summary>
public class CGContestActionHandler
{
	public static uint Execute( CGContestAction pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
