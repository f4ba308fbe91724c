/// <summary>
/// Puts a system message into the chat.
/// </summary>
public class GCSystemMsgHandler
{
	public static uint Execute (GCSystemMsg pPacket)
	{
		byte[] contex = pPacket.GetContex ();
		Singleton<ChatManager>.Instance.AddMessage (ENUM_CHAT_TYPE.CHAT_TYPE_SYSTEM, StringUtility.UTF8BytesToString (ref contex), false);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
