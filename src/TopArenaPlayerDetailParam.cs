/// <summary>
/// Opens the top-arena player detail popup with the player's rank and details.
/// </summary>
public class TopArenaPlayerDetailParam : PopupParam
{
    public int rank;
    public TOP_RANK_DETAIL_INFO detailInfo;

    public TopArenaPlayerDetailParam(int rank, TOP_RANK_DETAIL_INFO info)
    {
        this.rank = rank;
        detailInfo = info;
    }
}
