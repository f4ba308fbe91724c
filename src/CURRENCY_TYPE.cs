/// <summary>
/// The game's currencies, numbered as their names' localisation keys Currency_1_&lt;n&gt;
/// (GameUtil.GetCurrencyName).
/// </summary>
public enum CURRENCY_TYPE
{
    TYPE_CURRENCY_MONEY = 1,
    TYPE_CURRENCY_DIAMOND = 2,
    TYPE_CURRENCY_ARENA = 3,
    TYPE_CURRENCY_MOBA = 4,
    TYPE_CURRENCY_BLOOD = 5,
    TYPE_CURRENCY_TEAM = 6,
    TYPE_CURRENCY_WORLDBOSS = 7,
    TYPE_CURRENCY_GUILD = 8,
    TYPE_CURRENCY_VVALUE = 9,
    TYPE_CURRENCY_CLAN = 10,
    TYPE_CURRENCY_TOPARENA = 11,
    TYPE_CURRENCY_CONTEST = 12,
}
