/// <summary>
/// Puts the received tiles on the world map (when it is open), which announces each with GE_TILE_INFO.
/// </summary>
public class GCRetWorldTileListHandler
{
	public static uint Execute (GCRetWorldTileList pPacket)
	{
		if (WorldMapHex.Instance == null)
			return PACKET_EXE.PACKET_EXE_CONTINUE;
		foreach (WORLD_TILE_INFO info in pPacket.GetTiles ())
		{
			WorldTileHex tile = new WorldTileHex (info.m_TileIndex % WorldMapHex.MAP_WIDTH, info.m_TileIndex / WorldMapHex.MAP_WIDTH);
			tile.playerID = info.m_PlayerID;
			tile.guildID = info.m_GuildID;
			tile.missionID = info.m_MissionID;
			tile.isCastle = info.m_IsCastle != 0;
			for (int i = 0; i < info.m_HeroNum && i < WORLD_TILE_INFO.MAX_DEFEND_HERO_NUM; i++)
			{
				tile.defenceHeroesData.Add (info.m_Heroes[i]);
			}
			WorldMapHex.Instance.setTileInfo (tile);
		}
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
