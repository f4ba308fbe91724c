/// <summary>
/// Team level-up notice after a reward: the level before and after, and an extra value (0 from the
/// task screen).
/// </summary>
public class TeamUpgradeParam : PopupParam
{
    public uint preLevel;
    public uint curLevel;
    public int extra;

    public TeamUpgradeParam(uint preLv, uint curLv, int extra)
    {
        preLevel = preLv;
        curLevel = curLv;
        this.extra = extra;
    }
}
