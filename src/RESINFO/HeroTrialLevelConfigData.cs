/*
 * Holds one row of hero-trial level settings as public fields and converts it to and from bytes
 * with the tsf4g TDR buffer types. pack writes three integers, then three strings each preceded by
 * a 4-byte length, then thirty-two more integers; unpack reads that same layout back and checks
 * every string length. load reads a different layout in which each string fills a fixed 93-byte
 * slot with no length prefix. The byte-array overloads wrap the array in a TdrWriteBuf or
 * TdrReadBuf and delegate to the buffer overloads, and visualize prints every field as text. pack,
 * unpack, load and visualize all walk the fields in declaration order, so a field added or moved
 * must change in all four.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// One configuration record that the TDR interface methods below pack, unpack, load and print. The
/// three byte-array fields hold zero-terminated text; all other fields are 32-bit integers sent as
/// they are.
/// </summary>
public class HeroTrialLevelConfigData : tsf4g_csharp_interface
{

    
    /// <summary>
    /// Lowest version the methods accept. Every method first turns a cutVer of 0, or one above
    /// CURRVERSION, into CURRVERSION and then compares it with this value. With both constants at
    /// 1, every cutVer ends up as 1: for example 0 becomes 1 and 7 becomes 1, and the check passes.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Version used when the caller passes 0 or a value above it. No field here is read or written
    /// differently by version, so the version value changes nothing in the byte layout.
    /// </summary>
    public static readonly uint CURRVERSION = 1;
    public int iID;     //英雄试炼ID
    public int iType;     //关卡类型
    public int iMode;     //英雄试炼玩法
    /// <summary>
    /// Fixed 93-byte buffer. pack refuses text of 93 bytes or more, so at most 92 bytes of text
    /// plus one zero terminator travel on the wire. unpack accepts a length of up to this array's
    /// length, which includes the terminator.
    /// </summary>
    public byte[] szName;     //关卡名称
    public byte[] szLvIcon;     //推荐英雄图标
    public byte[] szMapName;     //备用
    public int iPreLevelID;     //前置关卡ID
    public int iSuccessorLevelID;     //后置关卡ID
    public int iUnlockLevelID;     //解锁条件：无限关卡ID
    public int iEnterCost;     //进入消耗体力
    public int iCost;     //结束消耗体力
    public int iTimesPerDay;     //每日次数限制
    public int iExp;     //结束获得经验
    public int iGold;     //结束获得金币
    public int iEnemy1;     //敌人组ID1
    public int iEnemy2;     //敌人组ID2
    public int iEnemy3;     //敌人组ID3
    public int iEnemy4;     //敌人组ID4
    public int iEnemy5;     //敌人组ID5
    public int iDrop1;     //普通掉落UID1
    public int iDrop2;     //普通掉落UID2
    public int iDrop3;     //普通掉落UID3
    public int iDrop4;     //普通掉落UID4
    public int iDrop5;     //普通掉落UID5
    public int iDropID1;     //掉落ID1
    public int iDropID2;     //掉落ID2
    public int iDropID3;     //掉落ID3
    public int iDropID4;     //掉落ID4
    public int iDropID5;     //掉落ID5
    public int iExtraDropID;     //额外掉落ID
    public int iDropID;     //动态掉落ID
    public int iSweepItemID1;     //扫荡必须掉落道具ID1
    public int iSweepItemCount1;     //扫荡必须掉落道具数量1
    public int iSweepItemID2;     //扫荡必须掉落道具ID2
    public int iSweepItemCount2;     //扫荡必须掉落道具数量2
    public int iSweepItemID3;     //扫荡必须掉落道具ID3
    public int iSweepItemCount3;     //扫荡必须掉落道具数量3
    public int iLevelResourceConfig;     //所属关卡资源配置
    
            /// <summary>
            /// Allocates the three string buffers at 93 bytes each. unpack measures its string
            /// limits against the lengths of these arrays, and load reads exactly 93 bytes into
            /// each one, so the arrays must exist before any unpack or load. Integer fields start
            /// at 0.
            /// </summary>
            public HeroTrialLevelConfigData()
            {
                szName = new byte[(93)];
                szLvIcon = new byte[(93)];
                szMapName = new byte[(93)];
            }
/// <summary>
/// Returns success without touching any field. A fresh object therefore keeps the constructor
/// defaults: zeros and three zero-filled 93-byte buffers.
/// </summary>
public TdrError.ErrorType construct()
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    return ret;
}

/// <summary>
/// Rejects a null or empty array, or a size larger than the array, before any write. On success the
/// caller's buffer and usedSize are set from the write buffer. On failure usedSize is left as the
/// caller passed it, and the array may already hold some of the written bytes.
/// </summary>
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    // The write buffer works over the caller's array and is limited to the first size bytes, so a
    // too-small size makes one of the later writes return its error.
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
    {
        // The caller's reference is replaced with the array the write buffer reports as its start.
        // usedSize then gives the number of bytes the record took.
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
    }

    return iRet;
}

/// <summary>
/// Writes the record into destBuf, and the first failing write ends the method with that write's
/// error. The bytes already written stay in the buffer, so a caller that retries should start from
/// a fresh buffer.
/// </summary>
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    // Example: cutVer 0 means the current version, and cutVer 3 is above CURRVERSION 1; both
    // become 1.
    if ((0==cutVer) || (CURRVERSION < cutVer))
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    // The fields go out in declaration order. unpack reads them back in exactly this order with no
    // tags, so reordering a write here without the matching read shifts every later field.
    ret = destBuf.writeInt32((Int32) iID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iMode);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

	// Remembers where the 4-byte length will go and reserves it now. The string's size is only
	// known after it is written, so the value is filled in afterward at this saved offset.
	int stringUsedSzSizeInbuf0 = destBuf.getUsedSize();
	ret = destBuf.reserve(sizeof(UInt32));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		
	// The string bytes start here. The difference between the used size after the terminator and
	// this position is the size stored in the reserved slot.
	int stringBeginPos0 = destBuf.getUsedSize();
	// cstrlen measures the text in the array. A length of 93 or more is refused, because the text
	// plus its terminator would no longer fit the 93-byte array that unpack reads into.
	int szName_Len = TdrTypeUtil.cstrlen(szName);
	if (szName_Len >= 93)
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}
	// Only the measured text bytes are written. The zero terminator comes from the next write, so
	// the wire form always ends in exactly one zero even when the array has zeros after the text.
	ret = destBuf.writeCString(szName, szName_Len);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
	ret = destBuf.writeUInt8((byte)(0));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		
	// Worked size: for the text abc, cstrlen gives 3, so 3 text bytes and 1 terminator are written
	// and the size is 4. For empty text the size is 1. The size never counts the 4-byte prefix
	// itself.
	int stringSzSize0 = destBuf.getUsedSize()-stringBeginPos0;
	// Uses the positional writeUInt32 overload to overwrite the slot reserved above, not to
	// append. This is why the offset had to be saved before the reserve call.
	ret = destBuf.writeUInt32((UInt32) stringSzSize0, stringUsedSzSizeInbuf0);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		

	// Same prefix, text and terminator steps as for szName. This second string follows the first
	// one's bytes directly in the buffer.
	int stringUsedSzSizeInbuf1 = destBuf.getUsedSize();
	ret = destBuf.reserve(sizeof(UInt32));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		
	int stringBeginPos1 = destBuf.getUsedSize();
	int szLvIcon_Len = TdrTypeUtil.cstrlen(szLvIcon);
	if (szLvIcon_Len >= 93)
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}
	ret = destBuf.writeCString(szLvIcon, szLvIcon_Len);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
	ret = destBuf.writeUInt8((byte)(0));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		
	int stringSzSize1 = destBuf.getUsedSize()-stringBeginPos1;
	ret = destBuf.writeUInt32((UInt32) stringSzSize1, stringUsedSzSizeInbuf1);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		

	// Third string, written with the same steps and the same 92-byte text limit as the two before
	// it.
	int stringUsedSzSizeInbuf2 = destBuf.getUsedSize();
	ret = destBuf.reserve(sizeof(UInt32));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		
	int stringBeginPos2 = destBuf.getUsedSize();
	int szMapName_Len = TdrTypeUtil.cstrlen(szMapName);
	if (szMapName_Len >= 93)
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}
	ret = destBuf.writeCString(szMapName, szMapName_Len);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
	ret = destBuf.writeUInt8((byte)(0));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		
	int stringSzSize2 = destBuf.getUsedSize()-stringBeginPos2;
	ret = destBuf.writeUInt32((UInt32) stringSzSize2, stringUsedSzSizeInbuf2);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		

    // The remaining thirty-two integers follow the three strings, each 4 bytes, in declaration
    // order.
    ret = destBuf.writeInt32((Int32) iPreLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iSuccessorLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iUnlockLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iEnterCost);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iCost);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iTimesPerDay);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iExp);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iGold);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iEnemy1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iEnemy2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iEnemy3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iEnemy4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iEnemy5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDrop1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDrop2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDrop3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDrop4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDrop5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDropID1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDropID2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDropID3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDropID4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDropID5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iExtraDropID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iDropID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iSweepItemID1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iSweepItemCount1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iSweepItemID2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iSweepItemCount2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iSweepItemID3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iSweepItemCount3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = destBuf.writeInt32((Int32) iLevelResourceConfig);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    // Reached only when every write succeeded, so ret is TDR_NO_ERROR here.
    return ret;
}

/// <summary>
/// Same buffer checks as pack. usedSize is set whatever the result, so after a failure it tells how
/// many bytes were read before the error.
/// </summary>
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    // The read buffer covers only the first size bytes, so reads past that point fail and do not
    // run into the rest of the array.
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();

    return iRet;
}

/// <summary>
/// Reads the layout pack writes, in the same order. Each field is overwritten as soon as it is
/// read. A failure partway through therefore leaves the earlier fields updated and the later ones
/// as they were before the call.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    if ((0 == cutVer) || (CURRVERSION < cutVer))
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    // These three integers come before the strings, as in pack.
    ret = srcBuf.readInt32(ref iID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iMode);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

	// Reads the 4-byte size that pack stored for this string; the size includes the terminator.
	uint szName_StrLen = 0;
	ret = srcBuf.readUInt32(ref szName_StrLen);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		
	// A size larger than the bytes left means the record is cut short. This check comes before the
	// array-size check, so a short buffer reports TDR_ERR_SHORT_BUF_FOR_READ even when the size is
	// also too big.
	if (szName_StrLen > srcBuf.getLeftSize())
	{
	    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	}
	// The size may not exceed the 93-byte array. A size of 93 is accepted because it means 92 text
	// bytes plus the terminator.
	if (szName_StrLen > szName.GetLength(0))
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}
	// A size of 0 is refused, because even empty text is stored as one zero byte.
	if (1 > szName_StrLen)
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	}
	// Copies exactly the stated number of bytes into szName. Bytes of the array past that count
	// keep whatever they held before.
	ret = srcBuf.readCString(ref szName, (int)szName_StrLen);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}
	// Two checks together make the first zero sit at the last byte. Example: the size is 4 and the
	// bytes are a, b, 0, 0. The last byte is zero, so the first check passes. cstrlen then gives
	// 2, and 2 + 1 = 3 is not 4, so the second check returns TDR_ERR_STR_LEN_CONFLICT.
	if (0 != szName[szName_StrLen - 1])
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}
	if (szName_StrLen != TdrTypeUtil.cstrlen(szName) + 1)
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}

	// Second string, checked in the same order: the bytes left, the array length, a size of at
	// least 1, then the terminator position.
	uint szLvIcon_StrLen = 0;
	ret = srcBuf.readUInt32(ref szLvIcon_StrLen);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		
	if (szLvIcon_StrLen > srcBuf.getLeftSize())
	{
	    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	}
	if (szLvIcon_StrLen > szLvIcon.GetLength(0))
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}
	if (1 > szLvIcon_StrLen)
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	}
	ret = srcBuf.readCString(ref szLvIcon, (int)szLvIcon_StrLen);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}
	if (0 != szLvIcon[szLvIcon_StrLen - 1])
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}
	if (szLvIcon_StrLen != TdrTypeUtil.cstrlen(szLvIcon) + 1)
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}

	// Third string, checked in the same order as the two before it.
	uint szMapName_StrLen = 0;
	ret = srcBuf.readUInt32(ref szMapName_StrLen);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}		
	if (szMapName_StrLen > srcBuf.getLeftSize())
	{
	    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	}
	if (szMapName_StrLen > szMapName.GetLength(0))
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	}
	if (1 > szMapName_StrLen)
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	}
	ret = srcBuf.readCString(ref szMapName, (int)szMapName_StrLen);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}
	if (0 != szMapName[szMapName_StrLen - 1])
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}
	if (szMapName_StrLen != TdrTypeUtil.cstrlen(szMapName) + 1)
	{
	    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	}

    // The thirty-two integers after the strings, read in the order pack wrote them.
    ret = srcBuf.readInt32(ref iPreLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iSuccessorLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iUnlockLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iEnterCost);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iCost);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iTimesPerDay);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iExp);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iGold);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iEnemy1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iEnemy2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iEnemy3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iEnemy4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iEnemy5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDrop1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDrop2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDrop3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDrop4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDrop5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDropID1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDropID2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDropID3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDropID4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDropID5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iExtraDropID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iDropID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iSweepItemID1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iSweepItemCount1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iSweepItemID2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iSweepItemCount2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iSweepItemID3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iSweepItemCount3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = srcBuf.readInt32(ref iLevelResourceConfig);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    // Reached only when every read succeeded, so ret is TDR_NO_ERROR.
    return ret;
}

/// <summary>
/// Same checks and usedSize handling as the unpack wrapper, but it delegates to load, which expects
/// the fixed-width layout and not the one pack writes.
/// </summary>
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();

    return iRet;
}

/// <summary>
/// Reads a fixed-width record: three 4-byte integers, three 93-byte string slots, then thirty-two
/// 4-byte integers, or 12 + 279 + 128 = 419 bytes in all. Bytes written by pack have length
/// prefixes and variable-length strings, so they do not fit this layout. As in unpack, a failure
/// partway through leaves the earlier fields already overwritten.
/// </summary>
public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
    // Switches off the read buffer's endian handling before the first read, so every integer in
    // this layout is read with it off. The change is made on the caller's srcBuf and stays in
    // effect after load returns.
    srcBuf.disableEndian();

    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    if ((0 == cutVer) || (CURRVERSION < cutVer))
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    ret = srcBuf.readInt32(ref iID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iMode);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    // No length prefix here. Every slot is exactly 93 bytes, and unlike unpack there is no check
    // on the terminator or the text length, so the slot's content is stored as it is.
    int szName_StrLen = 93;
	ret = srcBuf.readCString(ref szName, (int)szName_StrLen);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}
     
    // Second 93-byte slot; it begins right after the first, at byte 12 + 93 = 105 of the record.
    int szLvIcon_StrLen = 93;
	ret = srcBuf.readCString(ref szLvIcon, (int)szLvIcon_StrLen);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}
     
    // Third 93-byte slot, at byte 198. The integers after it begin at byte 291.
    int szMapName_StrLen = 93;
	ret = srcBuf.readCString(ref szMapName, (int)szMapName_StrLen);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
	    return ret;
	}
     
    // The thirty-two trailing integers, in the same order that unpack uses.
    ret = srcBuf.readInt32(ref iPreLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iSuccessorLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iUnlockLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iEnterCost);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iCost);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iTimesPerDay);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iExp);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iGold);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iEnemy1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iEnemy2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iEnemy3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iEnemy4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iEnemy5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDrop1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDrop2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDrop3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDrop4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDrop5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDropID1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDropID2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDropID3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDropID4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDropID5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iExtraDropID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iDropID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iSweepItemID1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iSweepItemCount1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iSweepItemID2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iSweepItemCount2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iSweepItemID3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iSweepItemCount3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
     
    ret = srcBuf.readInt32(ref iLevelResourceConfig);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    

    // Reached only after all reads succeeded.
    return ret;
}

/// <summary>
/// Builds the text in a new visual buffer and copies it to the caller's string even when printing
/// failed, so after an error the string holds the lines printed up to that point.
/// </summary>
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
    TdrVisualBuf destBuf = new TdrVisualBuf();

    TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
    
    buffer = destBuf.getVisualBuf();

    return ret;
}

/// <summary>
/// Appends one entry per field, in declaration order, each labelled with the field name in brackets
/// and using the given indent and separator. Printing stops at the first failing call and returns
/// its error.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    // The {0:d} format prints the integer in decimal, so a negative value appears with its minus
    // sign.
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMode]", "{0:d}", iMode);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    // The string fields are passed as raw byte arrays to printString, which writes the text form
    // of the buffer.
    ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLvIcon]", szLvIcon);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMapName]", szMapName);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    // The remaining integers are printed in the same order as the pack writes, so the text output
    // lines up with the byte layout.
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreLevelID]", "{0:d}", iPreLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuccessorLevelID]", "{0:d}", iSuccessorLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockLevelID]", "{0:d}", iUnlockLevelID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnterCost]", "{0:d}", iEnterCost);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCost]", "{0:d}", iCost);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTimesPerDay]", "{0:d}", iTimesPerDay);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp]", "{0:d}", iExp);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGold]", "{0:d}", iGold);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy1]", "{0:d}", iEnemy1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy2]", "{0:d}", iEnemy2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy3]", "{0:d}", iEnemy3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy4]", "{0:d}", iEnemy4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy5]", "{0:d}", iEnemy5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop1]", "{0:d}", iDrop1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop2]", "{0:d}", iDrop2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop3]", "{0:d}", iDrop3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop4]", "{0:d}", iDrop4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop5]", "{0:d}", iDrop5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID1]", "{0:d}", iDropID1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID2]", "{0:d}", iDropID2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID3]", "{0:d}", iDropID3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID4]", "{0:d}", iDropID4);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID5]", "{0:d}", iDropID5);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExtraDropID]", "{0:d}", iExtraDropID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID]", "{0:d}", iDropID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemID1]", "{0:d}", iSweepItemID1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemCount1]", "{0:d}", iSweepItemCount1);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemID2]", "{0:d}", iSweepItemID2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemCount2]", "{0:d}", iSweepItemCount2);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemID3]", "{0:d}", iSweepItemID3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemCount3]", "{0:d}", iSweepItemCount3);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelResourceConfig]", "{0:d}", iLevelResourceConfig);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
   

    // Reached only when every print succeeded.
    return ret;
}

/// <summary>
/// Rejects an empty array, or a size larger than the array, then wraps the first size bytes and
/// delegates.
/// </summary>
public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
	if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet; 
}

/// <summary>
/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and never writes sizeInfo, so the caller's
/// value stays as it was passed.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;  
}
}
}
