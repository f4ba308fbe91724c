/// <summary>
/// Stores the levels in the player's mission profile.
/// </summary>
public class GCMissionInfoHandler
{
	public static uint Execute (GCMissionInfo pPacket)
	{
		Singleton<PlayerProfile>.Instance.getMissionProfile ().SetMissionsByPacket (pPacket);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
