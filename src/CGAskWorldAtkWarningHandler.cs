/// <summary>
/// Takes a received CGAskWorldAtkWarning, acts on nothing and returns PACKET_EXE_CONTINUE.
/// </summary>
public class CGAskWorldAtkWarningHandler
{
	public static uint Execute( CGAskWorldAtkWarning pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
