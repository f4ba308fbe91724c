/// <summary>
/// Which guild battle operation a GCRetGuildBattleInfo answers.
/// </summary>
public enum ENUM_MANIPULATEGUILDBATTLE
{
    MANIPULATEGUILDBATTLE_LIST = 0,
    MANIPULATEGUILDBATTLE_CHEER = 1,
}
