/// <summary>
/// How a battle ended, for the battle-end popup (not in this code base).
/// </summary>
public enum BattleEndType
{
    Win = 0,
    Lose = 1,
}
