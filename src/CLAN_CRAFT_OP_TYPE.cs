/// <summary>What a clan-craft request asks for.</summary>
public enum CLAN_CRAFT_OP_TYPE
{
    CCOT_Info,
    CCOT_TopThree,
}
