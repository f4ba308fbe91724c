/// <summary>Channel of a chat message.</summary>
public enum ENUM_CHAT_TYPE
{
	CHAT_TYPE_NORMAL,
	CHAT_TYPE_BARRAG,
	CHAT_TYPE_SYSTEM,
	CHAT_TYPE_TELL,
	CHAT_TYPE_GUILD,
	CHAT_TYPE_SHARED,
}
