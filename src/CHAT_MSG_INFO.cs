/// <summary>
/// One chat line as the client keeps it: its text, whether this player sent it, and how many times
/// the barrage has shown it.
/// </summary>
public class CHAT_MSG_INFO
{
    public ENUM_CHAT_TYPE chatType;
    public string msg = "";
    public bool isSend;
    public int barrageCount;
}
