using System.Collections.Generic;

/// <summary>
/// The tiles one player holds on the world map, with its castle; its type says whether it is the
/// player's own, an ally's (same guild) or an enemy's.
/// </summary>
public class WorldDomainHex
{
    public long playerID;
    public DomainTypes type;
    public List<WorldTileHex> tiles = new List<WorldTileHex>();

    private WorldTileHex castleTile;
    private WorldTileHex savedCastleTile;

    public WorldDomainHex(long playerID, DomainTypes type)
    {
        this.playerID = playerID;
        this.type = type;
    }

    public void addTile(WorldTileHex tile)
    {
        if (!tiles.Contains(tile))
            tiles.Add(tile);
        if (tile.isCastle)
        {
            castleTile = tile;
            savedCastleTile = tile;
        }
    }

    public WorldTileHex getCastleTile()
    {
        return castleTile;
    }

    /// <summary>Undoes a previewed castle move.</summary>
    public void restore()
    {
        castleTile = savedCastleTile;
    }

    public int getTileNum()
    {
        return tiles.Count;
    }

    public bool isTileNearBy(WorldTileHex tile)
    {
        foreach (WorldTileHex own in tiles)
        {
            if (WorldMapHex.hexDistance(own.x, own.y, tile.x, tile.y) <= 1)
                return true;
        }
        return false;
    }
}
