using Network;

/// <summary>
/// Outgoing request; a line the server relays comes back as one, and is kept as received.
/// </summary>
public class CGChatHandler
{
	public CGChatHandler()
	{
	}
	public static uint Execute( CGChat pPacket )
	{
		byte[] contex = pPacket.GetContex();
		Singleton<ChatManager>.Instance.AddMessage((ENUM_CHAT_TYPE)pPacket.GetChatType(), StringUtility.UTF8BytesToString(ref contex), false);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
