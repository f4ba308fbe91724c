/// <summary>
/// Keeps the hundred-tower state (progress, points, opponents, chests) in the player profile.
/// </summary>
public class GCTowerInfoHandler
{
	public static uint Execute (GCTowerInfo pPacket)
	{
		Singleton<PlayerProfile>.Instance.TowerInfo = pPacket;
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
