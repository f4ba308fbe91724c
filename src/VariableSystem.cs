/// <summary>
/// The session's values shared across screens: the chosen server, the account, and what the
/// login server handed over for the game server.
/// </summary>
public static class VariableSystem
{
	public static uint CurServerID;
	public static string str_account_name = string.Empty;
	public static string str_password = string.Empty;
	public static string str_battle_content = string.Empty;

	public static byte[] GameServer_Address = new byte[0];
	public static uint GameServer_Port;
	public static uint GameServer_Key;

	public static long User_GUID;
	public static byte[] User_NAME = new byte[0];
	public static uint ServerOpenTime;
}
