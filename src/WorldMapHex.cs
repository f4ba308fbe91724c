using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The world map (on the object tagged "TileContainer"): 420 x 420 hex tiles in offset rows
/// (index = y * 420 + x), the tiles the server has described, the domains they form, the
/// selected tile and the camera focus. Tile infos arrive through setTileInfo, which announces
/// the selected (asked) tile with GE_TILE_INFO. A tap on a tile selects it and shows its info.
/// </summary>
public class WorldMapHex : MonoBehaviour
{
    public const int MAP_WIDTH = 420;
    public const int MAP_HEIGHT = 420;
    // 六边形格子间距
    public const float TILE_WIDTH = 1.732f;
    public const float ROW_HEIGHT = 1.5f;

    public static WorldMapHex Instance;

    public int selectedX = -1;
    public int selectedY = -1;
    public int PlunderTeamNum;
    public TileFunctions tileFunctions;

    private Dictionary<int, WorldTileHex> tiles = new Dictionary<int, WorldTileHex>();
    private Dictionary<long, WorldDomainHex> domains = new Dictionary<long, WorldDomainHex>();
    private WorldMapState state = WorldMapState.eWMS_Normal;
    private Vector3 cameraPos = Vector3.zero;
    private bool lookPlunderLines;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    public int getTileIndex(int x, int y)
    {
        return y * MAP_WIDTH + x;
    }

    public WorldTileHex getTile(int index)
    {
        WorldTileHex tile;
        tiles.TryGetValue(index, out tile);
        return tile;
    }

    public WorldTileHex getTile(int x, int y)
    {
        return getTile(getTileIndex(x, y));
    }

    /// <summary>
    /// Stores a tile the server described (with the object showing it on the map) and files it into
    /// its owner's domain.
    /// </summary>
    public void setTileInfo(WorldTileHex tile)
    {
        int index = getTileIndex(tile.x, tile.y);
        WorldTileHex old = getTile(index);
        if (old != null)
        {
            WorldDomainHex oldDomain = getDomain(old.playerID);
            if (oldDomain != null)
                oldDomain.tiles.Remove(old);
        }
        if (old != null)
        {
            // The stored tile is updated in place: the info panel holds it from the tap on.
            old.isCastle = tile.isCastle;
            old.playerID = tile.playerID;
            old.guildID = tile.guildID;
            old.missionID = tile.missionID;
            old.defenceHeroesData = tile.defenceHeroesData;
            tile = old;
        }
        if (tile.tileObj == null)
        {
            // 地块的显示物体
            tile.tileObj = new GameObject(string.Format("Tile_{0}_{1}", tile.x, tile.y));
            tile.tileObj.transform.parent = transform;
            tile.tileObj.transform.localPosition = getPositionWithCoord(tile.x, tile.y);
            UIEventListener.Get(tile.tileObj).onClick = delegate { onTileClicked(getTile(index)); };
        }
        tiles[index] = tile;
        if (tile.playerID > 0)
        {
            WorldDomainHex domain = getDomain(tile.playerID);
            if (domain == null)
            {
                DomainTypes type = DomainTypes.eDT_Enemies;
                if (tile.playerID == VariableSystem.User_GUID)
                    type = DomainTypes.eDT_Self;
                else if (tile.guildID != 0 && tile.guildID == Singleton<GuildManager>.Instance.m_GuildID)
                    type = DomainTypes.eDT_Allies;
                domain = new WorldDomainHex(tile.playerID, type);
                domains[tile.playerID] = domain;
            }
            domain.addTile(tile);
        }
        if (index == getSelectedIndex())
            Singleton<GMEventSystem>.Instance.PushEvent(GAME_EVENT_ID.GE_TILE_INFO, new RetrunTileEventParam(index));
    }

    /// <summary>A tap on a tile's object: the tile is selected, asked for and shown in the info panel.</summary>
    void onTileClicked(WorldTileHex tile)
    {
        selectedX = tile.x;
        selectedY = tile.y;
        GameProcedure.s_pProcWorld.getTileInfo(tile.x, tile.y);
        WorldMenu menu = FindObjectOfType<WorldMenu>();
        menu.showHUDCoord(tile.x, tile.y);
        WorldDomainHex domain = getDomain(tile.playerID);
        WorldDomainHex playerDomain = getPlayerDomain();
        menu.showTileInfo(domain != null ? domain.type : DomainTypes.eDT_Enemies, playerDomain != null && playerDomain.isTileNearBy(tile), tile);
    }

    public WorldTileHex getSelectedTile()
    {
        return getTile(selectedX, selectedY);
    }

    public int getSelectedIndex()
    {
        return getTileIndex(selectedX, selectedY);
    }

    public void clampTileCoordinate(ref int x, ref int y)
    {
        x = Mathf.Clamp(x, 0, MAP_WIDTH - 1);
        y = Mathf.Clamp(y, 0, MAP_HEIGHT - 1);
    }

    public Vector3 getPositionWithCoord(int x, int y)
    {
        float offset = (y % 2 == 1) ? TILE_WIDTH / 2 : 0f;
        return new Vector3(x * TILE_WIDTH + offset, 0f, y * ROW_HEIGHT);
    }

    /// <summary>The tile under the camera's focus point.</summary>
    public void getTileXYAtCurrentCameraAngle(out int x, out int y)
    {
        y = Mathf.RoundToInt(cameraPos.z / ROW_HEIGHT);
        float offset = (y % 2 == 1) ? TILE_WIDTH / 2 : 0f;
        x = Mathf.RoundToInt((cameraPos.x - offset) / TILE_WIDTH);
        clampTileCoordinate(ref x, ref y);
    }

    public void focusTile(int x, int y, bool animated)
    {
        cameraPos = getPositionWithCoord(x, y);
        FindObjectOfType<WorldMenu>().showHUDCoord(x, y);
    }

    public Vector3 getCameraWorldPos()
    {
        return cameraPos;
    }

    /// <summary>Steps between two tiles of the offset-row hex grid.</summary>
    public static int hexDistance(int x1, int y1, int x2, int y2)
    {
        // offset rows -> cube coordinates
        int q1 = x1 - (y1 - (y1 & 1)) / 2;
        int q2 = x2 - (y2 - (y2 & 1)) / 2;
        int dq = q1 - q2;
        int dr = y1 - y2;
        return (Mathf.Abs(dq) + Mathf.Abs(dr) + Mathf.Abs(dq + dr)) / 2;
    }

    /// <summary>Tiles between the camera's tile and the player's castle.</summary>
    public int distanceFromPlayerCastle()
    {
        WorldDomainHex domain = getPlayerDomain();
        if (domain == null || domain.getCastleTile() == null)
            return 0;
        int x, y;
        getTileXYAtCurrentCameraAngle(out x, out y);
        WorldTileHex castle = domain.getCastleTile();
        return hexDistance(x, y, castle.x, castle.y);
    }

    public WorldDomainHex getPlayerDomain()
    {
        return getDomain(VariableSystem.User_GUID);
    }

    public WorldDomainHex getDomain(long playerID)
    {
        WorldDomainHex domain;
        domains.TryGetValue(playerID, out domain);
        return domain;
    }

    public void restoreDomain(WorldDomainHex domain)
    {
        if (domain != null)
            domain.restore();
    }

    public WorldMapState GetState()
    {
        return state;
    }

    public void SetState(WorldMapState newState)
    {
        state = newState;
    }

    public void removeTileHint(int index)
    {
        WorldTileHex tile = getTile(index);
        if (tile != null)
            tile.hasHint = false;
    }

    /// <summary>A defender of a wild tile as a hero profile, or null for an empty slot.</summary>
    public HeroProfile getWildTileHeroProfile(int tileIndex, int slot)
    {
        WorldTileHex tile = getTile(tileIndex);
        if (tile == null || slot >= tile.defenceHeroesData.Count || tile.defenceHeroesData[slot].m_HeroID == 0)
            return null;
        HERO_BRIEF_INFO info = tile.defenceHeroesData[slot];
        HeroProfile hero = new HeroProfile(info.m_HeroID, info.m_Star);
        hero.level = info.m_Level;
        hero.stepStar = info.m_StepStar;
        hero.grade = info.m_Grade;
        return hero;
    }

    /// <summary>A defender of a wild tile for an avatar; an empty slot gives a blank one.</summary>
    public AvatarData getWildTileHeroAvatar(int tileIndex, int slot)
    {
        WorldTileHex tile = getTile(tileIndex);
        if (tile == null || slot >= tile.defenceHeroesData.Count)
            return new AvatarData(0, 0, 0, 0);
        HERO_BRIEF_INFO info = tile.defenceHeroesData[slot];
        return new AvatarData(info.m_HeroID, info.m_Grade, info.m_Level, info.m_Star);
    }

    public void hideTileFunction()
    {
        if (tileFunctions != null)
        {
            tileFunctions.setRelativeTrans(null);
            tileFunctions.gameObject.SetActive(false);
        }
    }

    /// <summary>A team sent from the player's castle marches to a tile: its line on the map.</summary>
    public PlunderLine addPlunderLine(int targetIndex)
    {
        WorldDomainHex domain = getPlayerDomain();
        WorldTileHex castle = domain != null ? domain.getCastleTile() : null;
        uint startTime = (uint)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1)).TotalSeconds;
        PlunderLine line = new GameObject(string.Format("PlunderLine_{0}", targetIndex)).AddComponent<PlunderLine>();
        line.transform.parent = transform;
        line.LineType = PlunderLineTypes.ePLT_Plunder;
        line.startTime = startTime;
        line.sourceTileIndex = castle != null ? getTileIndex(castle.x, castle.y) : -1;
        line.targetTileIndex = targetIndex;
        return line;
    }

    public void dontLookPlayerPlunderLines()
    {
        lookPlunderLines = false;
    }
}
