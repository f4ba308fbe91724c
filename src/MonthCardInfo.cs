/// <summary>
/// The player's month cards: days left of the small (moon) and the super card, and whether today's
/// reward of each can be claimed.
/// </summary>
public class MonthCardInfo
{
    public bool m_CanRewardMoon;
    public int m_MoonCardDays;
    public bool m_CanRewardSuper;
    public int m_SuperCardDays;
}
