/*
 * Converts one monster attribute record between its fields and the TDR binary formats, and renders
 * it as readable text. pack writes every field in declaration order and stores each string as a
 * 4-byte length followed by its NUL-terminated bytes; the length is filled in after the bytes are
 * written. unpack reads that same layout and checks each length against the target array's
 * capacity and against the position of the terminator. load reads a second layout, in which each
 * string is read using its array's full capacity as the length and has no length prefix. The
 * byte[] overloads wrap the caller's array in a TDR buffer and hand off to the buffer overloads,
 * which the nested skill entries also use. The arrays are allocated once by the constructor and
 * then filled in place, so an instance must be constructed before unpack or load is called.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Record type that implements the TDR interface. The order of fields in pack, unpack, load and
/// visualize must stay identical, because each reader takes values from the stream purely by
/// position. A field added, moved or removed in only one of these methods shifts every later value.
/// </summary>
public class MonsterAttributeData : tsf4g_csharp_interface
{ 
    public int iID;
    /// <summary>
    /// NUL-terminated byte string with a capacity of 93 bytes, set in the constructor. pack rejects
    /// content of 93 or more bytes so that the terminator still fits. unpack rejects any stored
    /// length larger than the array.
    /// </summary>
    public byte[] szName;
    public int iType;
    public int iLevel;
    /// <summary>
    /// Byte string with a capacity of 256, the largest of the five strings. The same length rules
    /// as szName apply, using 256 as the limit.
    /// </summary>
    public byte[] szDesc;
    /// <summary>
    /// Byte string with a capacity of 93, checked the same way as szName.
    /// </summary>
    public byte[] szPrefabName;
    /// <summary>
    /// Byte string with a capacity of only 16. pack therefore accepts at most 15 content bytes, and
    /// unpack accepts a stored length of at most 16.
    /// </summary>
    public byte[] szVariant;
    /// <summary>
    /// Byte string with a capacity of 93, and the last of the five strings in the stream.
    /// </summary>
    public byte[] szFallResName;
    public int iMaxHP;
    public int iPreLoadStrongLevel;
    public float fHPpipeCount;
    public int iDeadRestorePercent;
    public int iDeadScore;
    /// <summary>
    /// Exactly two nested entries, always packed, unpacked and loaded as a pair with no count on
    /// the wire. Their bytes sit between iDeadScore and dwFirstKillPrize.
    /// </summary>
    public MonsterSkillInfo[] astSkillInfoList;
    public uint dwFirstKillPrize;
    public uint dwFallID;
    public int iDropStone;
    public uint dwMaxBulletDamage;
    public uint dwMaxBombDamage;
    public uint dwMaxSuperBombDamage;
    public uint dwMaxStarBombDamage;
    public uint dwMaxDoubleStarDamage;
    public uint dwMaxBuffDamage;
    public uint dwMaxPetDamage;
    public int iDieLockEff;
    public int iDeadLoot;
    public int iDeadLootParam;
    /// <summary>
    /// Three integers written and read back to back with no count prefix. The array must keep its
    /// length of 3, or the loops that index it go out of range.
    /// </summary>
    public int[] PatternIDs;
    public int iShieldGrades;
    /// <summary>
    /// Three integers that follow iShieldGrades in the stream, handled exactly like PatternIDs.
    /// </summary>
    public int[] ShieldRatios;

    /// <summary>
    /// Preallocates every array at its fixed capacity. unpack and load read into these arrays in
    /// place, and pack and visualize index them with fixed counts.
    /// </summary>
    public MonsterAttributeData()
    {
        szName = new byte[93];
        szDesc = new byte[256];
        szPrefabName = new byte[93];
        szVariant = new byte[16];
        szFallResName = new byte[93];
        // Each skill entry is created here so that pack, unpack and load can call methods on both
        // elements without first checking them for null.
        astSkillInfoList = new MonsterSkillInfo[2];
        for (int i = 0; i < 2; i++)
        {
            astSkillInfoList[i] = new MonsterSkillInfo();
        }
        PatternIDs = new int[3];
        ShieldRatios = new int[3];
    }

    /// <summary>
    /// Both version bounds are 1. They limit the cutVer value accepted by pack, unpack and load.
    /// </summary>
    public static readonly uint BASEVERSION = ((uint)1);
    public static readonly uint CURRVERSION = ((uint)1);
    /// <summary>
    /// Does nothing and reports success. No field is reset by this call.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Entry point for packing into a plain byte array. It validates the arguments, builds a write
    /// buffer limited to size bytes, and hands off to the buffer overload.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null array, an empty array, or a size larger than the array is rejected before any
        // buffer is built. For example, size 300 with a 256-byte array returns
        // TDR_ERR_INVALID_BUFFER_PARAMETER.
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are updated only on success. On any error, both keep the values
            // the caller passed in.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    /// <summary>
    /// Writes all fields in declaration order and stops at the first failing write, returning that
    /// error. Bytes already written stay in destBuf.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. For example, 0 becomes 1,
        // 7 becomes 1, and 1 stays 1.
        if (((uint)0 == cutVer) || (cutVer > CURRVERSION))
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // iID is the first value written. unpack and load also read it first.
        iRet = destBuf.writeInt32(iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // Records where the 4-byte length slot starts, then reserves that slot. The slot is filled
        // once the string's real size is known.
        int LabiRSu1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // LabiRSu0 marks where the string bytes begin. The length written later is measured from
        // here, so it does not include the 4-byte slot.
        int LabiRSu0 = destBuf.getUsedSize();
        // The length is counted up to the first zero byte. A string of 93 or more bytes would
        // leave no room for the terminator in the 93-byte array, so it is rejected.
        int LabiRSu2 = TdrTypeUtil.cstrlen(szName);
        if (LabiRSu2 >= 93)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szName, LabiRSu2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // An explicit zero byte ends the string. The stored length therefore includes the
        // terminator, which is what unpack expects.
        iRet = destBuf.writeUInt8(((byte)0));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Worked example: with an empty buffer, iID takes bytes 0 to 3, so LabiRSu1 is 4 and
        // LabiRSu0 is 8. The name "Orc" writes 3 bytes plus the zero, the used size reaches 12,
        // and LabiRSu3 comes out as 4.
        int LabiRSu3 = destBuf.getUsedSize() - LabiRSu0;
        
        // Writes the measured length into the slot reserved earlier, at offset LabiRSu1, without
        // moving the current write position.
        iRet = destBuf.writeUInt32((uint)LabiRSu3, LabiRSu1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Two integers are written between szName and szDesc. unpack reads them in the same place.
        iRet = destBuf.writeInt32(iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeInt32(iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // Same reserve, write, terminate and fill-in sequence for szDesc. Here the limit is 256,
        // because that is its array size.
        int LabiRSu4 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int LabiRSu5 = destBuf.getUsedSize();
        int LabiRSu6 = TdrTypeUtil.cstrlen(szDesc);
        if (LabiRSu6 >= 256)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szDesc, LabiRSu6);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(((byte)0));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int LabiRSu7 = destBuf.getUsedSize() - LabiRSu5;
        
        iRet = destBuf.writeUInt32((uint)LabiRSu7, LabiRSu4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Same sequence for szPrefabName, with a limit of 93.
        int LabiRSu8 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int LabiRSu9 = destBuf.getUsedSize();
        int LabiRSu10 = TdrTypeUtil.cstrlen(szPrefabName);
        if (LabiRSu10 >= 93)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szPrefabName, LabiRSu10);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(((byte)0));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int LabiRSu11 = destBuf.getUsedSize() - LabiRSu9;
        
        iRet = destBuf.writeUInt32((uint)LabiRSu11, LabiRSu8);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Same sequence for szVariant. With a limit of 16, at most 15 content bytes are accepted.
        int LabiRSu12 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int LabiRSu13 = destBuf.getUsedSize();
        int LabiRSu14 = TdrTypeUtil.cstrlen(szVariant);
        if (LabiRSu14 >= 16)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szVariant, LabiRSu14);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(((byte)0));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int LabiRSu15 = destBuf.getUsedSize() - LabiRSu13;
        
        iRet = destBuf.writeUInt32((uint)LabiRSu15, LabiRSu12);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Same sequence for szFallResName, with a limit of 93. It is the last length-prefixed
        // field.
        int LabiRSu16 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int LabiRSu17 = destBuf.getUsedSize();
        int LabiRSu18 = TdrTypeUtil.cstrlen(szFallResName);
        if (LabiRSu18 >= 93)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szFallResName, LabiRSu18);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(((byte)0));
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int LabiRSu19 = destBuf.getUsedSize() - LabiRSu17;
        
        iRet = destBuf.writeUInt32((uint)LabiRSu19, LabiRSu16);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // From here on, every field is a fixed-size scalar or a fixed-count array, so no further
        // length slots are needed.
        iRet = destBuf.writeInt32(iMaxHP);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeInt32(iPreLoadStrongLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // The single float in the record sits between two integers. It is written with the
        // buffer's float writer, not an integer one.
        iRet = destBuf.writeFloat(fHPpipeCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeInt32(iDeadRestorePercent);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeInt32(iDeadScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // Each skill entry packs itself into the same destBuf, using the already normalized
        // cutVer. An error from either entry stops the whole pack.
        for (int i_3 = 0; i_3 < 2; i_3++)
        {
            iRet = astSkillInfoList[i_3].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        
        iRet = destBuf.writeUInt32(dwFirstKillPrize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeUInt32(dwFallID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeInt32(iDropStone);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeUInt32(dwMaxBulletDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeUInt32(dwMaxBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeUInt32(dwMaxSuperBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeUInt32(dwMaxStarBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeUInt32(dwMaxDoubleStarDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeUInt32(dwMaxBuffDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeUInt32(dwMaxPetDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeInt32(iDieLockEff);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeInt32(iDeadLoot);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = destBuf.writeInt32(iDeadLootParam);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // All three PatternIDs are written, including any zero entries. Readers always expect
        // exactly three values here.
        for (int i_5 = 0; i_5 < 3; i_5++)
        {
            iRet = destBuf.writeInt32(PatternIDs[i_5]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        
        // iShieldGrades comes between the two three-element arrays.
        iRet = destBuf.writeInt32(iShieldGrades);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 


        // ShieldRatios are the final bytes of the packed record.
        for (int i_6 = 0; i_6 < 3; i_6++)
        {
            iRet = destBuf.writeInt32(ShieldRatios[i_6]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        
    	// Reached only if every write succeeded, so this returns TDR_NO_ERROR.
    	return iRet;
    }

    /// <summary>
    /// Entry point for unpacking from a plain byte array, with the same argument checks as pack.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpacking fails. It then shows how many bytes were consumed
        // before the error.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }


    /// <summary>
    /// Reads the layout that pack writes, in the same order, and validates each string's length as
    /// it goes. Fields read before a failure keep their new values. Fields after the failure keep
    /// their old values.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // cutVer is normalized the same way as in pack, so the same value chooses the same layout
        // in both directions.
        if (((uint)0 == cutVer) || (cutVer > CURRVERSION))
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Reads the 4-byte length that pack stored for szName. The length includes the terminator.
        uint count_LabiRSu20 = (uint)0;
        iRet = srcBuf.readUInt32(ref count_LabiRSu20);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        // The length must fit in the bytes still unread; otherwise the result is
        // TDR_ERR_SHORT_BUF_FOR_READ. After that it must fit szName's 93 bytes and be at least 1.
        // A length of 0 could not hold a terminator.
        if (count_LabiRSu20 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        } 
        if ((int)count_LabiRSu20 > szName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if ((uint)1 > count_LabiRSu20)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        // Copies exactly the stored number of bytes into szName. Any bytes past that count keep
        // what the array held before.
        iRet = srcBuf.readCString(ref szName, (int)count_LabiRSu20);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The last byte read must be zero, so the string is terminated inside the data that was
        // read.
        if (0 != szName[count_LabiRSu20-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The first zero must also be the last byte. For example, a length of 5 with bytes O, r,
        // 0, c, 0 gives cstrlen 2, so 2 plus 1 is 3, which does not match 5. The result is
        // TDR_ERR_STR_LEN_CONFLICT.
        int len_LabiRSu21 = TdrTypeUtil.cstrlen(szName)+1;
        if (count_LabiRSu20 != len_LabiRSu21)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        
        // iType and iLevel sit between szName and szDesc, as in pack.
        iRet = srcBuf.readInt32(ref iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readInt32(ref iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // Same length checks for szDesc, with its 256-byte array as the upper limit.
        uint count_LabiRSu22 = (uint)0;
        iRet = srcBuf.readUInt32(ref count_LabiRSu22);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        if (count_LabiRSu22 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        } 
        if ((int)count_LabiRSu22 > szDesc.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if ((uint)1 > count_LabiRSu22)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szDesc, (int)count_LabiRSu22);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 != szDesc[count_LabiRSu22-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int len_LabiRSu23 = TdrTypeUtil.cstrlen(szDesc)+1;
        if (count_LabiRSu22 != len_LabiRSu23)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        
        // Same checks for szPrefabName, with an upper limit of 93.
        uint count_LabiRSu24 = (uint)0;
        iRet = srcBuf.readUInt32(ref count_LabiRSu24);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        if (count_LabiRSu24 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        } 
        if ((int)count_LabiRSu24 > szPrefabName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if ((uint)1 > count_LabiRSu24)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szPrefabName, (int)count_LabiRSu24);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 != szPrefabName[count_LabiRSu24-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int len_LabiRSu25 = TdrTypeUtil.cstrlen(szPrefabName)+1;
        if (count_LabiRSu24 != len_LabiRSu25)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        
        // Same checks for szVariant. A stored length above 16 returns TDR_ERR_STR_LEN_TOO_BIG.
        uint count_LabiRSu26 = (uint)0;
        iRet = srcBuf.readUInt32(ref count_LabiRSu26);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        if (count_LabiRSu26 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        } 
        if ((int)count_LabiRSu26 > szVariant.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if ((uint)1 > count_LabiRSu26)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szVariant, (int)count_LabiRSu26);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 != szVariant[count_LabiRSu26-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int len_LabiRSu27 = TdrTypeUtil.cstrlen(szVariant)+1;
        if (count_LabiRSu26 != len_LabiRSu27)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        
        // Same checks for szFallResName, with an upper limit of 93.
        uint count_LabiRSu28 = (uint)0;
        iRet = srcBuf.readUInt32(ref count_LabiRSu28);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        if (count_LabiRSu28 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        } 
        if ((int)count_LabiRSu28 > szFallResName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if ((uint)1 > count_LabiRSu28)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szFallResName, (int)count_LabiRSu28);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        if (0 != szFallResName[count_LabiRSu28-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int len_LabiRSu29 = TdrTypeUtil.cstrlen(szFallResName)+1;
        if (count_LabiRSu28 != len_LabiRSu29)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        
        // The remaining reads are fixed size and follow pack's order one for one.
        iRet = srcBuf.readInt32(ref iMaxHP);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readInt32(ref iPreLoadStrongLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readFloat(ref fHPpipeCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readInt32(ref iDeadRestorePercent);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readInt32(ref iDeadScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // Each preallocated skill entry reads its own bytes from the shared srcBuf, so the read
        // position moves past both entries.
        for (int i_7 = 0; i_7 < 2; i_7++)
        {
            iRet = astSkillInfoList[i_7].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        
        iRet = srcBuf.readUInt32(ref dwFirstKillPrize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readUInt32(ref dwFallID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readInt32(ref iDropStone);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readUInt32(ref dwMaxBulletDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readUInt32(ref dwMaxBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readUInt32(ref dwMaxSuperBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readUInt32(ref dwMaxStarBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readUInt32(ref dwMaxDoubleStarDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readUInt32(ref dwMaxBuffDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readUInt32(ref dwMaxPetDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readInt32(ref iDieLockEff);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readInt32(ref iDeadLoot);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = srcBuf.readInt32(ref iDeadLootParam);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // Fills the existing PatternIDs array in place. It reads three integers, with no count in
        // the stream.
        for (int i_8 = 0; i_8 < 3; i_8++)
        {
            iRet = srcBuf.readInt32(ref PatternIDs[i_8]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        
        iRet = srcBuf.readInt32(ref iShieldGrades);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 


        // ShieldRatios are the last values read. Any bytes after them in the buffer are left
        // unread.
        for (int i_9 = 0; i_9 < 3; i_9++)
        {
            iRet = srcBuf.readInt32(ref ShieldRatios[i_9]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        
        return iRet;
    }

    /// <summary>
    /// Entry point for the fixed-width layout. Its checks match unpack, and usedSize is always
    /// reported.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }


    /// <summary>
    /// Reads the fixed-width layout. Scalars come in the same order as in unpack, but no string has
    /// a length prefix and no string is checked for its terminator.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // The buffer's endian handling is switched off before any read. It therefore applies to
        // every value below, including those read by the nested skill entries.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (((uint)0 == cutVer) || (cutVer > CURRVERSION))
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        // szName is read using 93, its full capacity, as the length, so the string consumes 93
        // bytes whatever its content. The variable is named CheiID but holds szName's width.
        int CheiID = 93;
        iRet = srcBuf.readCString(ref szName, CheiID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readInt32(ref iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readInt32(ref iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        // CheiLevel holds szDesc's width of 256, despite its name.
        int CheiLevel = 256;
        iRet = srcBuf.readCString(ref szDesc, CheiLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        // Width 93 for szPrefabName.
        int CheszDesc = 93;
        iRet = srcBuf.readCString(ref szPrefabName, CheszDesc);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        // Width 16 for szVariant.
        int CheszPrefabName = 16;
        iRet = srcBuf.readCString(ref szVariant, CheszPrefabName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        // Width 93 for szFallResName. The five strings take 93 + 256 + 93 + 16 + 93, which is 551
        // bytes, for this part of the layout.
        int CheszVariant = 93;
        iRet = srcBuf.readCString(ref szFallResName, CheszVariant);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readInt32(ref iMaxHP);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readInt32(ref iPreLoadStrongLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readFloat(ref fHPpipeCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readInt32(ref iDeadRestorePercent);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readInt32(ref iDeadScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        // The skill entries use their own load method, not unpack, so the nested data is also read
        // in the fixed-width form.
        for (int i_10 = 0; i_10 < 2; i_10++)
        {
            iRet = astSkillInfoList[i_10].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = srcBuf.readUInt32(ref dwFirstKillPrize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readUInt32(ref dwFallID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readInt32(ref iDropStone);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readUInt32(ref dwMaxBulletDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readUInt32(ref dwMaxBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readUInt32(ref dwMaxSuperBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readUInt32(ref dwMaxStarBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readUInt32(ref dwMaxDoubleStarDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readUInt32(ref dwMaxBuffDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readUInt32(ref dwMaxPetDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readInt32(ref iDieLockEff);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readInt32(ref iDeadLoot);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        iRet = srcBuf.readInt32(ref iDeadLootParam);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        // Both three-element arrays are read exactly as in unpack.
        for (int i_11 = 0; i_11 < 3; i_11++)
        {
            iRet = srcBuf.readInt32(ref PatternIDs[i_11]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = srcBuf.readInt32(ref iShieldGrades);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 
        for (int i_12 = 0; i_12 < 3; i_12++)
        {
            iRet = srcBuf.readInt32(ref ShieldRatios[i_12]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }

    /// <summary>
    /// Builds the text into a fresh visual buffer and copies out its contents. The string is
    /// assigned even if an error stopped rendering partway through.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }



    /// <summary>
    /// Prints each field as a bracketed name followed by its value, in declaration order. Each
    /// value is followed by the given separator, and rendering stops at the first error.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // Byte strings go through printString rather than printVariable, because they are stored
        // as byte arrays, not numbers.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPrefabName]", szPrefabName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szVariant]", szVariant);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFallResName]", szFallResName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxHP]", "{0:d}", iMaxHP);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreLoadStrongLevel]", "{0:d}", iPreLoadStrongLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // The float uses the general {0:g} format, while the integer fields use {0:d}.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHPpipeCount]", "{0:g}", fHPpipeCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeadRestorePercent]", "{0:d}", iDeadRestorePercent);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeadScore]", "{0:d}", iDeadScore);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // Null skill entries are skipped here, although the constructor fills both slots.
        for (int i_13 = 0; i_13 < 2; i_13++)
        {
            if (null == astSkillInfoList[i_13])
            {
                continue;
            }

            // Prints an indexed header for the entry before the entry's own fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSkillInfoList]", i_13, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed down unchanged. A non-negative indent is increased by
            // one, so nested fields print one level deeper. For example, indent 0 prints the skill
            // fields at level 1.
            if (0 > indent)
            {
                iRet = astSkillInfoList[i_13].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astSkillInfoList[i_13].visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFirstKillPrize]", "{0:d}", dwFirstKillPrize);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFallID]", "{0:d}", dwFallID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropStone]", "{0:d}", iDropStone);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxBulletDamage]", "{0:d}", dwMaxBulletDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxBombDamage]", "{0:d}", dwMaxBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxSuperBombDamage]", "{0:d}", dwMaxSuperBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxStarBombDamage]", "{0:d}", dwMaxStarBombDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxDoubleStarDamage]", "{0:d}", dwMaxDoubleStarDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxBuffDamage]", "{0:d}", dwMaxBuffDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaxPetDamage]", "{0:d}", dwMaxPetDamage);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDieLockEff]", "{0:d}", iDieLockEff);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeadLoot]", "{0:d}", iDeadLoot);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDeadLootParam]", "{0:d}", iDeadLootParam);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // printArray writes the array header with its count of 3. The loop then appends each value
        // after a leading space, and a single separator ends the whole line.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[PatternIDs]", 3 );
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (int i_14 = 0; i_14 < 3; i_14++)
        {
            iRet = destBuf.sprintf(" {0:d}", PatternIDs[i_14]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        // The separator is written once after all three values, not after each one.
        iRet = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShieldGrades]", "{0:d}", iShieldGrades);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        } 

        // ShieldRatios are printed the same way as PatternIDs.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[ShieldRatios]", 3 );
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        for (int i_15 = 0; i_15 < 3; i_15++)
        {
            iRet = destBuf.sprintf(" {0:d}", ShieldRatios[i_15]);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        iRet = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Checks only for an empty array and an oversized size, then wraps the array and hands off to
    /// the buffer overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    //extend sizeinfo get interface, get one element's count.
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
