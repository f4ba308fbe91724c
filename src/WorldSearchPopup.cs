using UnityEngine;

/// <summary>
/// The world map's coordinate search (ePT_WorldSearch): starts at the tile under the camera; on
/// search the coordinate is clamped into the map and the world map jumps there.
/// </summary>
public class WorldSearchPopup : PopupBase
{
    public UIInput inputX;
    public UIInput inputY;

    public WorldSearchPopup()
        : base(PopupTypes.ePT_WorldSearch)
    {
    }

    public void resetCoord(int x, int y)
    {
        inputX.value = x.ToString();
        inputY.value = y.ToString();
    }

    public void OnSearch()
    {
        int x, y;
        if (!int.TryParse(inputX.value, out x) || !int.TryParse(inputY.value, out y))
        {
            Singleton<PromptManager>.Instance.showPrompt(Localization.Get("UI_WORLD_SEARCH_WRONG_COORD"));
            return;
        }
        WorldMapHex.Instance.clampTileCoordinate(ref x, ref y);
        OnCancel();
        GameObject.Find("WorldMenu").GetComponent<WorldMenu>().SearchTile(x, y);
    }
}
