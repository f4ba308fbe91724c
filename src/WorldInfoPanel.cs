/*
 * Shows one world-map tile and turns its buttons into world menu actions. reset fills the labels
 * from the tile and keeps the panel type, the tile and its nearness to the player's domain. Each
 * button finds the WorldMenu on the panel's parent and the tile's map index, then calls that
 * menu's handler. reset has to run before any button is pressed, because every handler reads the
 * stored tile.
 */
using UnityEngine;

/// <summary>
/// The tile info panel of the world map: what kind of tile it is, its coordinates, its owner and
/// defenders, and a waiting mark until the server's tile info arrives. Its function buttons call
/// the world menu's handlers for the tile.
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
        // An owner id of zero or below shows an empty owner label.
        labelOwner.text = tile.playerID > 0 ? tile.playerID.ToString() : string.Empty;
        labelDefenders.text = tile.defenceHeroesData.Count.ToString();
        objWaiting.SetActive(waiting);
    }

    private WorldMenu Menu
    {
        // The menu is looked up again on every click, so the panel must sit directly under the
        // WorldMenu's object.
        get { return transform.parent.GetComponent<WorldMenu>(); }
    }

    private int TileIndex
    {
        // The index is y * 420 + x, so tile (3, 2) gives 843.
        get { return WorldMapHex.Instance.getTileIndex(tile.x, tile.y); }
    }

    public void OnOccupyClicked()
    {
        // Occupying allows up to MAX_DEFEND_HERO_NUM heroes; the other attacks use
        // MAX_BATTLE_HERO_NUM.
        Menu.showCharPop(WorldDefendType.eWDT_Occupy, TileIndex, null, WORLD_TILE_INFO.MAX_DEFEND_HERO_NUM, 1);
    }

    public void OnPlunderClicked()
    {
        Menu.showCharPop(WorldDefendType.eWDT_Plunder, TileIndex, null, GameDefine.MAX_BATTLE_HERO_NUM, 1);
    }

    public void OnCollectClicked()
    {
        Menu.showCharPop(WorldDefendType.eWDT_Collect, TileIndex, null, GameDefine.MAX_BATTLE_HERO_NUM, 1);
    }

    public void OnGuildBossClicked()
    {
        Menu.showCharPop(WorldDefendType.eWDT_GuildBoss, TileIndex, null, GameDefine.MAX_BATTLE_HERO_NUM, 1);
    }

    public void OnAssistanceClicked()
    {
        Menu.showCharPop(WorldDefendType.eWDT_Assistance, TileIndex, null, GameDefine.MAX_BATTLE_HERO_NUM, 1);
    }

    public void OnDefendClicked()
    {
        // Defending changes the tile's defenders through changeDefendHeroes instead of opening the
        // hero picker.
        Menu.changeDefendHeroes(WorldDefendType.eWDT_Defend, TileIndex, WORLD_TILE_INFO.MAX_DEFEND_HERO_NUM);
    }

    public void OnRevengeClicked()
    {
        Menu.RevengeAtTile(tile.x, tile.y);
    }

    /// <summary>The tile owner's player card.</summary>
    public void OnOwnerClicked()
    {
        Singleton<PopupManager>.Instance.showPopup(PopupTypes.ePT_PlayerSocialInfo, new PlayerSocialInfoParam(tile.playerID, string.Empty, SocialType.ST_Normal));
    }
}
