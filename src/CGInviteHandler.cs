/// <summary>
/// Takes a received CGInvite, acts on nothing and returns PACKET_EXE_CONTINUE.
/// </summary>
public class CGInviteHandler
{
	public static uint Execute( CGInvite pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
