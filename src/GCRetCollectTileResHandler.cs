/// <summary>
/// Tells the world map that a tile's resources were collected.
/// </summary>
public class GCRetCollectTileResHandler
{
	public static uint Execute (GCRetCollectTileRes pPacket)
	{
		Singleton<GMEventSystem>.Instance.PushEvent (GAME_EVENT_ID.GE_COLLECT_TILE_RES);
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
