/*
 * Serializes a monster skill record to and from byte buffers, and prints it as text, through the
 * TDR library interface. The record holds seven int32 fields plus a zero-terminated byte string of
 * up to 93 bytes. pack and unpack share one layout, in which the string carries a uint32 length
 * prefix. load reads the same fields with the string taken as a fixed 93-byte block and no prefix.
 * Each array-based overload checks the buffer, wraps it in a TDR read or write buffer and hands
 * off to the overload that does the field-by-field work, which stops at the first non-success
 * code.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Field order in pack, unpack, load and visualize is the same: iCD, iStepInterval,
    /// iProbability, iHPPercent, szMonsterState, iSkillEffectType, iDamageCharacterType,
    /// iDamageCharacterValue. Changing it in one method but not the others breaks round trips.
    /// </summary>
    public class MonsterSkillInfo : tsf4g_csharp_interface
    {
        public MonsterSkillInfo()
        {
            // The 93-byte capacity must stay in step with the literal 93 in pack's length check
            // and in load's maxcount, and with the array-length check in unpack.
            szMonsterState = new byte[93];
        }
        
        /// <summary>
        /// Both versions are 1, so every cutVer that passes normalization is 1 and no field is
        /// gated by version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Returns success and leaves every field as it is; it does not reset values or reallocate
        /// szMonsterState.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array, before any write
            // buffer is built.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Only on success are buffer and usedSize written back; on failure usedSize keeps
                // the caller's value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 or one above CURRVERSION is treated as CURRVERSION, so callers may
            // pass 0 to mean the newest layout.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }   
        
            iRet = destBuf.writeInt32(iCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iStepInterval);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iProbability);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iHPPercent);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            // The prefix slot is reserved now and filled in at this saved offset once the string
            // has been written and its byte count is known.
            int iSizeof_szMonsterState_pos = destBuf.getUsedSize();
            iRet = destBuf.reserve(TdrSize.sizeof_uint32_t);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }

            int iPackageStart_szMonsterState = destBuf.getUsedSize();
            // A string of 93 or more bytes before its first zero has no room for the terminator in
            // the 93-byte array, so the limit is 92 bytes plus the zero.
            int szMonsterState_actualSize = TdrTypeUtil.cstrlen(szMonsterState);
            if (szMonsterState_actualSize >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
                    
            iRet = destBuf.writeCString(szMonsterState, szMonsterState_actualSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
                    
            // The terminator is written separately because writeCString is given only the counted
            // length, and unpack requires the final byte of the block to be zero.
            iRet = destBuf.writeUInt8((byte)0);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
                    
            // The prefix counts the string bytes plus the terminator. For example, if cstrlen
            // returns 4, the prefix is 5, and the whole record takes 16 + 4 + 5 + 12 = 37 bytes.
            int iSizeof_szMonsterState = destBuf.getUsedSize() - iPackageStart_szMonsterState;
            // This overload writes at the saved offset rather than appending, so the used size
            // keeps growing from the end of the string.
            iRet = destBuf.writeUInt32((uint)iSizeof_szMonsterState, iSizeof_szMonsterState_pos);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iSkillEffectType);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iDamageCharacterType);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = destBuf.writeInt32(iDamageCharacterValue);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it then marks how far reading got before
            // the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Uses the same cutVer normalization as pack, so both sides agree on the layout.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }   
        
            iRet = srcBuf.readInt32(ref iCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iStepInterval);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iProbability);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iHPPercent);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            uint szMonsterState_sizeinfo = 0;
            iRet = srcBuf.readUInt32(ref szMonsterState_sizeinfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            // The prefix is checked against the bytes left before anything is copied, so a corrupt
            // prefix yields an error instead of reading past the data.
            if (szMonsterState_sizeinfo > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // A prefix larger than the 93-byte array is rejected; because the prefix includes the
            // terminator, 93 is the largest value accepted.
            if ((int)szMonsterState_sizeinfo > szMonsterState.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
         
            // A prefix of 0 is rejected because the block must hold at least the terminator.
            if (1 > szMonsterState_sizeinfo)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            iRet = srcBuf.readCString(ref szMonsterState, (int)szMonsterState_sizeinfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
                
            // The last byte of the block must be zero; the index is safe because the prefix has
            // already been checked to be at least 1.
            if( '\0' != szMonsterState[szMonsterState_sizeinfo - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
                    
            // The first zero must also be the last byte. For example, a 5-byte block holding
            // 'a','b',0,'d',0 passes the check above, but cstrlen gives 2, plus 1 is 3, which is
            // not 5, so the block is rejected.
            int szMonsterState_actualSize = TdrTypeUtil.cstrlen(szMonsterState)+1;
            if (szMonsterState_sizeinfo != szMonsterState_actualSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readInt32(ref iSkillEffectType);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iDamageCharacterType);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iDamageCharacterValue);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            return iRet;
        }
        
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
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling on the reader is switched off before any field is read, so load
            // interprets the int32 values differently from unpack, which makes no such call.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Uses the same cutVer normalization as pack and unpack, although no field here
            // depends on it.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }   
        
            iRet = srcBuf.readInt32(ref iCD);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iStepInterval);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iProbability);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iHPPercent);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            // There is no length prefix in this layout. The count passed is the full array
            // capacity where unpack passes the prefix value, and none of unpack's terminator
            // checks are applied.
            int szMonsterState_maxcount = 93;
            iRet = srcBuf.readCString(ref szMonsterState, szMonsterState_maxcount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                    
            iRet = srcBuf.readInt32(ref iSkillEffectType);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iDamageCharacterType);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            iRet = srcBuf.readInt32(ref iDamageCharacterValue);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet ) 
            {
                return iRet;
            }
        
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh visual buffer is used, and its text is copied to buffer even when an error
            // code is returned, so partial output can reach the caller.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Each int32 is printed with its bracketed name and the "{0:d}" decimal format, in the
            // same order as the wire layout.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCD]", "{0:d}", iCD);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
         
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStepInterval]", "{0:d}", iStepInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
         
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProbability]", "{0:d}", iProbability);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
         
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHPPercent]", "{0:d}", iHPPercent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
         
            // The string field goes through printString rather than printVariable, since it is a
            // byte array and not a number.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMonsterState]", szMonsterState);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
         
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillEffectType]", "{0:d}", iSkillEffectType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
         
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageCharacterType]", "{0:d}", iDamageCharacterType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
         
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageCharacterValue]", "{0:d}", iDamageCharacterValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
         

            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects an empty array or a size larger than the array, then delegates to the reader
            // overload.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This type never sets size information: it always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers cannot learn
            // a record's length from its header this way.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
        /// <summary>
        /// The first int32 in every layout, at byte offset 0 of a packed or loaded record.
        /// </summary>
        public int iCD;
        //	释放技能的步长间隔
        public int iStepInterval;
        //	技能释放概率	:真实概率是值的1%
        public int iProbability;
        //	释放技能时的HP阀值 : 万分比数值
        public int iHPPercent;
        //	释放技能时怪物状态	: 1:idle 2:walk 3:attack 4:died 5:hurt 6:dead 7:invincible 8:run 9: fly 10:littleflinch
        //	option	: [relation=N] [length=93] [desc="怪物状态"] [order=4] [change=0]
        public byte[] szMonsterState;
        //	技能的作用效果类型	: 1:飙血（伤害同普通攻击） 2:根据怪物/玩家的属性、状态造成 伤害 3:根据动作帧击飞
        public int iSkillEffectType;
        //	根据怪物属性 伤害 玩家属性	: 1:攻击力 2:魔法攻击力 4:最大血量 5:当前血量
        public int iDamageCharacterType;
        //	按照怪物属性 伤害 玩家属性的比例	: 万分比 精确4位有效小数 
        public int iDamageCharacterValue;
    }
}
