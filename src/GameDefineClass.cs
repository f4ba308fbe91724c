/// <summary>
/// The game's build flags and shared limits (the file GameDefine.cs holds the global enums and
/// delegates). No SDK is built in here, so every SDK flag is off.
/// </summary>
public static class GameDefine
{
    public const bool A8SDK = false;
    public const bool AnySDK = false;
    public const bool GuildSDK = false;
    public const bool PinotCnSDK = false;
    public const bool RenRenSDK = false;

    /// <summary>Bytes of a gift code, without the terminating zero.</summary>
    public const int GIFT_CODE_LEN = 12;
    /// <summary>Heroes in one defending or battle team.</summary>
    public const int MAX_HERO_COUNT = 5;
    public const int MAX_BATTLE_HERO_NUM = 5;
    public const int MAX_THRONE_ASSIGNMENTS = 10;
    public const int MAX_THRONE_GIFT = 10;
    /// <summary>Bytes of one world message text.</summary>
    public const int MAX_WORLD_MSG_CONTEX = 128;
    public const int MAX_WORLD_MSG_NUM = 20;
    public const int MAX_WORLD_CHEER_NUM = 10;
    /// <summary>GUID high sections from here up are arena robots.</summary>
    public const long ARENA_ROBOT_ID_BEGIN = 1000000;
    /// <summary>Seconds between two barrage messages.</summary>
    public const float TIME_SPAN_TO_SEND_BARRAGE = 5f;
    /// <summary>Floors of the hundred tower.</summary>
    public const int MAX_FLOOR = 100;
    /// <summary>Item ids from here up are fragments: fragment id = item id + FRAGMENT_START.</summary>
    public const int FRAGMENT_START = 10000;

    /// <summary>Daily diamonds of the small and the super month card, and their daily item bonus.</summary>
    public const int MONTH_CARD_1_BONUS = 100;
    public const int MONTH_CARD_2_BONUS = 300;
    public const int MONTH_CARD_ITEM_BONUS_TYPE_1 = 2001;
    public const int MONTH_CARD_ITEM_BONUS_TYPE_2 = 2002;
    public const int MONTH_CARD_ITEM_BONUS_COUNT_1 = 1;
    public const int MONTH_CARD_ITEM_BONUS_COUNT_2 = 2;
}
