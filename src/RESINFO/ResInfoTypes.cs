/*
 * Resource-table enumerations and a serialization contract built on tsf4g_tdr_csharp. The five
 * block enums chain their numbering: each *End member equals the first value of another set, so
 * together they cover 0 to 26 without overlap. Every interface method returns TdrError.ErrorType.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public enum ComputeOpType
    {
        /// <summary>
        /// OP_TYPE_INVALID is 0, so an unset operator reads as invalid.
        /// </summary>
        OP_TYPE_INVALID,
        OP_TYPE_ADD,
        OP_TYPE_SUB,
        OP_TYPE_MULTI,
        OP_TYPE_DIVIDE,
        OP_TYPE_MODULO,
        OP_TYPE_GREATER,
        OP_TYPE_LESS,
        OP_TYPE_EQUAL,
    }

    public enum ItemBlockType
    {
        /// <summary>
        /// Bomb starts at 5, the value of NormalEnd. A value v is an item block when 5 &lt;= v &lt;
        /// 12 (ItemEnd).
        /// </summary>
        Bomb = 5,
        SuperBomb,
        StarBomb,
        DoubleStarBomb,
        RainbowBrush,
        StarBullet,
        RoleSkill,
        ItemEnd,
    }

    public enum MonsterSkillBlockType
    {
        DevilLight = 17,
        Rock,
        Slime,
        TimeBomb,
        StepBomb,
        Void,
        MonsterEnd,
    }

    public enum NormalBlockType
    {
        Red,
        Green,
        Blue,
        Yellow,
        Purple,
        NormalEnd,
    }

    public enum PetBlockType
    {
        /// <summary>
        /// For example, 14 is PetSilver and falls in the pet range because 12 &lt;= 14 &lt; 17
        /// (PetEnd).
        /// </summary>
        PetGold = 12,
        PetSilverAdv,
        PetSilver,
        PetCopperAdv,
        PetCopper,
        PetEnd,
    }

    public enum PetChannelType
    {
        PET_CHANNEL_NONE,
        PET_CHANNEL_TENPAY,
    }

    public enum PrizeType
    {
        PRIZETYPE_GOLD = 1,
        PRIZETYPE_DIAMOND,
        PRIZETYPE_ITEM,
        PRIZETYPE_JUNIOR_PET_CERTIFICATE,
        PRIZETYPE_SENIOR_PET_CERTIFICATE,
        PRIZETYPE_ROLE_LEVEL_UP,
        PRIZETYPE_ROLE_ADVANCE,
        PRIZETYPE_PET_LEVEL_UP,
        PRIZETYPE_PET_ADVANCE,
        PRIZETYPE_PET,
        PRIZETYPE_ROLE,
        PRIZETYPE_LEVEL_UP,
        PRIZETYPE_ROLE_CONVERT,
        PRIZETYPE_PET_CONVERT,
        PRIZETYPE_SWING,
        PRIZETYPE_SPIRIT_STONE,
        PRIZETYPE_BOX,
        PRIZETYPE_PLAYER_EXP,
        PRIZETYPE_ROLE_EXP,
        PRIZETYPE_PET_EXP,
        PRIZETYPE_HONOR,
        PRIZETYPE_TICKET,
        /// <summary>
        /// PRIZETYPE_END is 23, one past TICKET (22), so numbering from 1 gives 22 prize kinds.
        /// </summary>
        PRIZETYPE_END,
    }

    public enum SomeElseBlockType
    {
        Loot_Key = 23,
        SlimeNest,
        Loot_Coin,
        Rand,
        ElseEnd,
    }

    public enum TUTORIAL_LEVEL
    {
        LEVEL_INVALID = -1,
        LEVEL_BASIC,
        LEVEL_PET,
        LEVEL_FEVER,
        LEVEL_BLUE,
        LEVEL_TIME,
        LEVEL_STEP,
        /// <summary>
        /// LEVEL_COUNT is 6, counting BASIC (0) through STEP (5). LEVEL_INVALID sits outside that
        /// range at -1.
        /// </summary>
        LEVEL_COUNT,
    }

    public interface tsf4g_csharp_interface
    {
        TdrError.ErrorType construct();
        /// <summary>
        /// The byte-array overloads add a size and a ref usedSize, and every pack, unpack and load
        /// also takes cutVer.
        /// </summary>
        TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
        TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer);
        TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
        TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer);
        TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
        TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer);
        TdrError.ErrorType visualize(ref string buffer, int indent, char separator);
        TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator);
        TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo);
        TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo);
    }

    public enum 随机奖励概率计算类型
    {
        /// <summary>
        /// Numbering starts at 1, so 0 matches neither member.
        /// </summary>
        GLOBAL_PROP = 1,
        ALONE_PROP,
    }
}
