/// <summary>
/// GE_TILE_INFO: the index (y * 420 + x) of the tile whose info the server returned.
/// </summary>
public class RetrunTileEventParam : EventParam
{
    public int tileIndex;

    public RetrunTileEventParam(int index)
    {
        tileIndex = index;
    }
}
