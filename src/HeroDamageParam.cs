using System.Collections.Generic;

/// <summary>
/// The battle result's damage chart: the player's heroes, the other side, and the largest total (the
/// bars' full length).
/// </summary>
public class HeroDamageParam : PopupParam
{
    public int maxDamage;
    public List<HeroDamageData> playerDamages;
    public List<HeroDamageData> monsterDamages;

    public HeroDamageParam(int max, List<HeroDamageData> players, List<HeroDamageData> monsters)
    {
        maxDamage = max;
        playerDamages = players;
        monsterDamages = monsters;
    }
}
