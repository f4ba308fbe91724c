/// <summary>
/// Stores the player's guild state in the guild manager.
/// </summary>
public class GCMyGuildInfoHandler
{
	public static uint Execute (GCMyGuildInfo pPacket)
	{
		Singleton<GuildManager>.Instance.resetWithMyGuildInfo (pPacket);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
