using UnityEngine;

/// <summary>
/// The tile info panel of the world map: what kind of tile it is, its coordinates, its owner and
/// defenders, and a waiting mark until the server's tile info arrives.
/// </summary>
public class WorldInfoPanel : MonoBehaviour
{
    public UILabel labelTitle;
    public UILabel labelCoord;
    public UILabel labelOwner;
    public UILabel labelDefenders;
    public GameObject objWaiting;

    protected WorldInfoPanelTypes infoType;
    protected WorldTileHex tile;
    protected bool isNear;

    public virtual void reset(WorldInfoPanelTypes type, WorldTileHex tile, WorldDomainHex domain, bool isNear, bool waiting)
    {
        infoType = type;
        this.tile = tile;
        this.isNear = isNear;
        labelTitle.text = Localization.Get("UI_WORLD_TILE_" + type.ToString());
        labelCoord.text = string.Format("<{0},{1}>", tile.x, tile.y);
        labelOwner.text = tile.playerID > 0 ? tile.playerID.ToString() : string.Empty;
        labelDefenders.text = tile.defenceHeroesData.Count.ToString();
        objWaiting.SetActive(waiting);
    }
}
