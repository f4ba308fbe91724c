/// <summary>
/// The grade-up result popup: the hero's category before and after, its life and power before and
/// after, and the enchant points.
/// </summary>
public class HeroEquipLevelUpPopupParam : PopupParam
{
    public int categoryBefore;
    public int categoryAfter;
    public float lifeBefore;
    public float lifeAfter;
    public int powerBefore;
    public float powerAfter;
    public float enchantPoints;

    public HeroEquipLevelUpPopupParam(int categoryBefore, int categoryAfter, float lifeBefore, float lifeAfter,
        int powerBefore, float powerAfter, float enchantPoints)
    {
        this.categoryBefore = categoryBefore;
        this.categoryAfter = categoryAfter;
        this.lifeBefore = lifeBefore;
        this.lifeAfter = lifeAfter;
        this.powerBefore = powerBefore;
        this.powerAfter = powerAfter;
        this.enchantPoints = enchantPoints;
    }
}
