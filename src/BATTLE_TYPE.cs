/// <summary>
/// Battle kinds as CGAskEnterBattle carries them; the hundred-floor tower ("abyss" mode) is the same
/// number as BattleType.BATTLE_TOWER.
/// </summary>
public enum BATTLE_TYPE
{
    BATTLE_TYPE_ABYSS = 7,
}
