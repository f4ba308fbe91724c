/*
 * Holds one monster record (integer and float stats plus a byte-array name) and converts it
 * between fields and binary using the TDR buffer types. pack writes the fields in declaration
 * order into a TdrWriteBuf, with the name stored as a 4-byte length followed by its NUL-terminated
 * bytes. unpack reads that same layout back and checks the name's length and terminator. load
 * reads a different, fixed-width layout in which the name always takes 93 bytes with no length,
 * after calling disableEndian on the buffer. visualize renders each field as labelled text, and
 * getSizeInfo reports that no size information is set; each byte[] overload checks the array,
 * wraps it and delegates to the buffer-based overload.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
    /**
      
        char部分建议用byte[]类型,不建议用sbyte[]类型,byte和char在CS中是对应的,这样才不用针对szName特殊处理。如要打印,要注意做下区别,打印显示要区别对待。
    
    */
    public class HeroTrialMonsterData : tsf4g_csharp_interface 
    {
        /// <summary>
        /// Declaration order is the wire order: pack, unpack, load and visualize all touch the
        /// fields in this exact sequence. Adding, removing or reordering a field means changing all
        /// four methods the same way, or the bytes will be read into the wrong fields.
        /// </summary>
        public Int32 iID;
        public Int32 iType;
        public Int32 iSkillType;
        public Int32 iAttackType;
        /// <summary>
        /// NUL-terminated name bytes in a fixed-capacity array. pack refuses names of 93 or more
        /// bytes, and unpack refuses a stored length larger than this array's length.
        /// </summary>
        public byte[] szName;
        public Int32 iResID;
        public Int32 iLevel;
        public Int32 iGrade;
        public Int32 iStar;
        /// <summary>
        /// These six stats are floats and go through writeFloat/readFloat. They sit between the
        /// Int32 groups, so the binary layout switches type in the middle of the record.
        /// </summary>
        public float fHp;
        public float fPhysicsAttack;
        public float fMagicPower;
        public float fPhysicsArmor;
        public float fMagicResistance;
        public float fPhysicsCrit;
        public Int32 iPierce;
        public Int32 iMagicCrit;
        public Int32 iAvoidRes;
        public Int32 iSuckBlood;
        public Int32 iDodge;
        public Int32 iHpRecover;
        public Int32 iEnergyRecover;
        public Int32 iHealEffect;
        public Int32 iEnergyCost;
        public Int32 iAntiSlience;

        /// <summary>
        /// The constructor allocates only the name buffer; the numeric fields keep their zero
        /// defaults.
        /// </summary>
        public HeroTrialMonsterData()
        {
            // The literal 93 shows up again in pack's length limit and in load's fixed read width.
            // unpack instead checks against szName.GetLength(0). Replacing szName with an array of
            // another size therefore makes these limits disagree.
            szName = new byte[93];
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Returns TDR_NO_ERROR and changes no field, so calling it does not reset an instance that
        /// has already been used.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        
        /**
        *@brief
        *@param buffer 存储pack完的二进制流的buf
        *@param size 	buf的最大长度
        *@param usedSize pack完成后buf已使用的长度
        *@param cutVer 版本，目前只支持默认版本，为0，用于不同版本间的兼容
        */        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // The call is rejected before any write if the array is null or empty, or if the
            // requested size is larger than the array. When this happens, neither buffer nor
            // usedSize is changed.
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {               
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // size becomes the write limit of the TdrWriteBuf, so a record that does not fit fails
            // inside one of the write calls rather than here.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,  size); 
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            // buffer and usedSize are only assigned on success. On any error the caller keeps the
            // original array reference and its old usedSize, even though some bytes may already
            // have been written into the array.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /**
        *@brief
        *@param destBuf 存储pack完的二进制流的TdrWriteBuf
        *@param cutVer 版本，目前只支持默认版本，为0，用于不同版本间的兼容
        */        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes the version: 0 and anything above CURRVERSION become CURRVERSION. With
            // both constants at 1, every input ends as 1 (for example, 0 goes to 1 and 7 goes to
            // 1), so the next check passes unless BASEVERSION is raised above the normalized
            // value.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iID);
            // Each write returns at once on its first error. Later fields are then not written,
            // and destBuf is left holding a partial record.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSkillType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iAttackType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Remembers where the name's 4-byte length will go. The space is reserved now and
            // filled in once the string has been written, because the count is only known
            // afterwards.
            int szName_OFF = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int szName_POS = destBuf.getUsedSize();
            // instrlen is the string length that TdrTypeUtil.cstrlen reports for the name bytes.
            // It must be at most 92 so that, with the terminator, at most 93 bytes are written.
            // That matches the array capacity that unpack will accept.
            int instrlen = TdrTypeUtil.cstrlen(szName);
            if (instrlen >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Writes only the instrlen name bytes. The terminating zero is written by the next
            // call, so the stored string always ends in 0 no matter what follows it in szName.
            iRet = destBuf.writeCString(szName, instrlen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is the number of bytes written since the reserved slot, which is the
            // string plus its terminator. For the name "abc" it is 3 + 1 = 4, and 4 is then
            // written back at szName_OFF.
            int szName_Count = destBuf.getUsedSize()-szName_POS;
            iRet = destBuf.writeUInt32((UInt32)szName_Count, szName_OFF);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The remaining fields follow in declaration order, ints via writeInt32 and floats via
            // writeFloat. They must stay aligned with the read sequence in unpack and load.
            iRet = destBuf.writeInt32(iResID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeFloat(fHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeFloat(fPhysicsAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeFloat(fMagicPower);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeFloat(fPhysicsArmor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeFloat(fMagicResistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeFloat(fPhysicsCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iPierce);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iAvoidRes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iSuckBlood);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iDodge);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iHpRecover);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iEnergyRecover);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iHealEffect);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iEnergyCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iAntiSlience);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /**
        *@brief
        *@param buffer 存储二进制流的buf
        *@param size 	buf的长度 
        *@param usedSize  读取完二进制流后buf已使用的长度
        *@param cutVer  解包版本，目前只支持默认版本，为0
        */     
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Uses the same parameter checks as pack. On rejection usedSize is left unchanged.
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {               
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,  size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set whether or not unpack succeeded. After a failure it tells how many
            // bytes were consumed before the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /**
        *@brief
        *@param srcBuf 存储二进制流的TdrReadBuf
        *@param cutVer  解包版本，目前只支持默认版本，为0
        */   
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Uses the same version normalization and minimum check as pack. The value is not used
            // to choose fields, because every field is read for every version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each read stores straight into a field. A failure partway through leaves the earlier
            // fields overwritten with new values and the later ones unchanged, so the object is a
            // mix of old and new data.
            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSkillType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAttackType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reads the 4-byte name length that pack wrote in front of the string bytes.
            UInt32 szName_Count = 0;
            iRet = srcBuf.readUInt32(ref szName_Count);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The checks run in order: the count must fit in the unread bytes, must not exceed
            // szName's length, and must be at least 1 to hold the terminator. A count of 0 gives
            // TDR_ERR_STR_LEN_TOO_SMALL, and 94 gives TDR_ERR_STR_LEN_TOO_BIG when szName has its
            // constructor length of 93.
            if (szName_Count > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szName_Count> szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > szName_Count)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly szName_Count bytes into the existing szName array, so the record is
            // only accepted if the earlier checks have already limited the count to the array's
            // size.
            iRet = srcBuf.readCString(ref szName, (int)szName_Count);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte read must be zero, which requires the stored string to include its
            // terminator.
            if (0!= szName[szName_Count-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The length cstrlen reports plus one must equal the stored count. With count 4,
            // "abc\0" passes (3 + 1 = 4), while "ab\0\0" fails (2 + 1 = 3) with
            // TDR_ERR_STR_LEN_CONFLICT.
            int instrlen = TdrTypeUtil.cstrlen(szName)+1;
            if (szName_Count != instrlen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iRet = srcBuf.readInt32(ref iResID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fPhysicsAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fMagicPower);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fPhysicsArmor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fMagicResistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fPhysicsCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iPierce);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAvoidRes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSuckBlood);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iDodge);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iHpRecover);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iEnergyRecover);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iHealEffect);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iEnergyCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAntiSlience);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /***
        *@brief 以定长网络字节序加载pack的类对象
        *@param buf 拥有定长网络字节序的二进制流
        *@param bufSize  buf的长度 
        *@param usedSize  buf的使用长度  出参
        *@param cutVer  版本
        */   
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {               
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Uses the same parameter checks and usedSize reporting as unpack. The difference is
            // in the layout that the buffer-based load expects.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,  size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /***
        *@brief 以定长网络字节序加载pack的类对象
        *@param srcBuf 拥有定长网络字节序二进制流的TdrReadBuf
        *@param cutVer  版本 
        */   
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
		    // disableEndian is called on the caller's TdrReadBuf before any read. Nothing in this
		    // method turns it back on before returning.
		    srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSkillType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAttackType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // In this layout the name always takes 93 bytes, with no length in front. No
            // terminator or length checks are made as in unpack, so these bytes are copied into
            // szName as they are.
            int pszName_Count = 93;
            iRet = srcBuf.readCString(ref szName, pszName_Count);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Apart from the name, fields are read in the same order and with the same types as
            // unpack. Load input and unpack input differ only in how the name is stored.
            iRet = srcBuf.readInt32(ref iResID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fPhysicsAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fMagicPower);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fPhysicsArmor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fMagicResistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readFloat(ref fPhysicsCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iPierce);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAvoidRes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iSuckBlood);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iDodge);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iHpRecover);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iEnergyRecover);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iHealEffect);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iEnergyCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iAntiSlience);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /**
        *@brief 可视化
        *@param buffer 可视化结果存储在buffer里
        *@param indent 缩进
        *@param separator 分割符形式
        */  
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // buffer is always replaced with the text built so far, including when an error
            // stopped visualize partway. A failed call still yields partial output.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /**
        *@brief 可视化
        *@brief buffer 存储可视化结果的TdrVisualBuf 出参
        *@param indent 缩进
        *@param separator 分割符形式
        */  
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            // Integer fields are formatted with "{0:d}" and floats with "{0:g}", each tagged with
            // a bracketed field name. Output order follows declaration order and stops at the
            // first failing print.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillType]", "{0:d}", iSkillType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackType]", "{0:d}", iAttackType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The name is passed as raw bytes to printString rather than through printVariable, so
            // it is shown as text and not as a number format.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResID]", "{0:d}", iResID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrade]", "{0:d}", iGrade);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStar]", "{0:d}", iStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHp]", "{0:g}", fHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsAttack]", "{0:g}", fPhysicsAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicPower]", "{0:g}", fMagicPower);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsArmor]", "{0:g}", fPhysicsArmor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicResistance]", "{0:g}", fMagicResistance);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsCrit]", "{0:g}", fPhysicsCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPierce]", "{0:d}", iPierce);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicCrit]", "{0:d}", iMagicCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAvoidRes]", "{0:d}", iAvoidRes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuckBlood]", "{0:d}", iSuckBlood);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDodge]", "{0:d}", iDodge);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHpRecover]", "{0:d}", iHpRecover);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnergyRecover]", "{0:d}", iEnergyRecover);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHealEffect]", "{0:d}", iHealEffect);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnergyCost]", "{0:d}", iEnergyCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAntiSlience]", "{0:d}", iAntiSlience);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
    }

        /***
        *@brief 求定长网络字节序的类对象大小
        * 由于存在类变长成员，所以需要进行长度记录操作 CS工程中此接口无实际作用仅做接口保持一致
        *@param buffer 拥有定长网络字节序的二进制流
        *@param size  buf的长度 
        *@param sizeInfo  大小 出参
        */  
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // After the length checks it wraps the array and delegates. The result depends only on
            // the buffer-based overload below.
            if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
            {               
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,  size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
        /***
        *@brief 求定长网络字节序的类对象大小
        *@param srcBuf 拥有定长网络字节序二进制流的TdrReadBuf
        *@param sizeInfo  大小 出参
        */  
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf. sizeInfo keeps
            // whatever value the caller passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
