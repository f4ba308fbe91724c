/// <summary>
/// How a guild tech's value reads (ClanSkillData.iDataType): a percentage or a plain number.
/// </summary>
public enum GUILD_TECH_VALUE_TYPE
{
    GUILD_TECH_VALUE_TYPE_PERCENT = 1,
    GUILD_TECH_VALUE_TYPE_NUMBER = 2,
}
