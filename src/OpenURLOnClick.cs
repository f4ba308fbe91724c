/// <summary>
/// Jumps to a world-map coordinate (from a tile label in a report or chat): the popups close and
/// the world map loads focused on that tile (WorldMenu.Start consumes the jump).
/// </summary>
public class OpenURLOnClick
{
    public static void JumpToWorldCoodinate(int x, int y)
    {
        Singleton<PopupManager>.Instance.ClearAllPopups();
        ssGame.Instance.WorldJumpCoodX = x;
        ssGame.Instance.WorldJumpCoodY = y;
        ssSceneLoader.LoadGameScene(ESceneType.ST_WORLD_MAP);
    }
}
