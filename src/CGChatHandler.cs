using Network;

/// <summary>
/// Outgoing request; the reply is handled elsewhere.
/// </summary>
public class CGChatHandler
{
	public CGChatHandler()
	{
	}
	public static uint Execute( CGChat pPacket )
	{
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
