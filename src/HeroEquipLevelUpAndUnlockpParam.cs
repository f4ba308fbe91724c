/// <summary>
/// The grade-up result popup that also unlocks a skill: as HeroEquipLevelUpPopupParam, plus the
/// index of the skill unlocked (3 or 4).
/// </summary>
public class HeroEquipLevelUpAndUnlockpParam : PopupParam
{
    public int categoryBefore;
    public int categoryAfter;
    public float lifeBefore;
    public float lifeAfter;
    public int powerBefore;
    public float powerAfter;
    public int skillIndex;
    public float enchantPoints;

    public HeroEquipLevelUpAndUnlockpParam(int categoryBefore, int categoryAfter, float lifeBefore, float lifeAfter,
        int powerBefore, float powerAfter, int skillIndex, float enchantPoints)
    {
        this.categoryBefore = categoryBefore;
        this.categoryAfter = categoryAfter;
        this.lifeBefore = lifeBefore;
        this.lifeAfter = lifeAfter;
        this.powerBefore = powerBefore;
        this.powerAfter = powerAfter;
        this.skillIndex = skillIndex;
        this.enchantPoints = enchantPoints;
    }
}
