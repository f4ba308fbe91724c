/*
 * Moves one hero base record, made of eight numeric fields and two skill strings, between the
 * object and TDR byte buffers. pack and unpack share a wire form in which each string is preceded
 * by a 4-byte length that counts its terminating zero. load instead reads a resource form in which
 * each string fills a fixed 93-byte slot with no length in front. The byte-array overloads wrap
 * the caller's array, call the buffer overload and report usedSize. Each field step stops at the
 * first failing status, which can leave earlier fields already changed.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// One hero at one star: iID is the hero id times 10 plus the star count (iGrade). Only the
    /// fields the game reads are kept; strings are fixed 93-byte slots in the resource form.
    /// </summary>
    public class CharBaseData : tsf4g_csharp_interface
    {
        public CharBaseData ()
        {
            // Both slots are 93 bytes long. unpack takes its string length limit from these
            // arrays, and load reads exactly 93 bytes into each one.
            this.szSkill3 = new byte[93];
            this.szSkill4 = new byte[93];
        }
        
        /// <summary>
        /// cutVer is clamped between these two constants; both are 1, so every accepted request is
        /// handled as version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        public int iID;
        public int iType;
        public int iCategory;
        public int iGrade;
        public int iHeroQuanlity;
        public int iSoulID;
        public float fHp;
        public float fPhysicsAttack;
        public  byte[] szSkill3;
        public  byte[] szSkill4;
        /// <summary>
        /// There is nothing to initialise beyond the constructor; this always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before any write
            // buffer exists.
            if((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf =  new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret =  this.pack(ref destBuf, cutVer);
            if((ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                // The caller's buffer and usedSize change only on success, so a failed pack leaves
                // usedSize untouched.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, is treated as the current version: for
            // example, 0 and 3 both become 1.
            if(((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Six int32 values are written first, then fHp and fPhysicsAttack as floats; unpack
            // and load read them back in exactly this order.
            ret = destBuf.writeInt32(this.iID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iType);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iCategory);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iGrade);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iHeroQuanlity);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iSoulID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeFloat(this.fHp);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeFloat(this.fPhysicsAttack);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The string's length is not known yet, so this position is remembered and 4 bytes are
            // reserved there, to be filled in after the text is written.
            int iSkill3EntryPos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            int iSkill3Begin = destBuf.getUsedSize();
            // The count runs up to the first zero byte. A count of 93 or more would leave no room
            // for the terminator in a 93-byte slot, so at most 92 characters are sent.
            int iSkill3len = TdrTypeUtil.cstrlen(this.szSkill3);
            if((iSkill3len >= 93))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            ret = destBuf.writeCString(this.szSkill3, iSkill3len);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The terminator is written out explicitly, so the stored length includes it.
            ret = destBuf.writeUInt8(((byte)(0)));
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // This is the number of bytes written since the reserved slot: a two-character skill
            // name gives 2 + 1 = 3, which is stored in the 4 bytes at iSkill3EntryPos.
            int iSkill3Len = (destBuf.getUsedSize() - iSkill3Begin);
            ret = destBuf.writeUInt32(((uint)(iSkill3Len)), iSkill3EntryPos);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // szSkill4 repeats the same steps of reserving, writing, terminating and patching,
            // with the same 92-character limit.
            int iSkill4EntryPos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            int iSkill4Begin = destBuf.getUsedSize();
            int iSkill4len = TdrTypeUtil.cstrlen(this.szSkill4);
            if((iSkill4len >= 93))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            ret = destBuf.writeCString(this.szSkill4, iSkill4len);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(((byte)(0)));
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            int iSkill4Len = (destBuf.getUsedSize() - iSkill4Begin);
            ret = destBuf.writeUInt32(((uint)(iSkill4Len)), iSkill4EntryPos);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf =  new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret =  this.unpack(ref srcBuf, cutVer);
            // usedSize is set even after a failure, giving the read position at which unpack
            // stopped.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The numeric fields are read in the order pack wrote them, six int32 values then two
            // floats, straight into this object.
            ret = srcBuf.readInt32(ref this.iID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iType);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iCategory);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iGrade);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iHeroQuanlity);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iSoulID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readFloat(ref this.fHp);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readFloat(ref this.fPhysicsAttack);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // In this form each string begins with its stored length, which is read before any of
            // the text.
            uint iSzskill3len = 0;
            ret = srcBuf.readUInt32(ref iSzskill3len);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The length is checked in three steps: it must not exceed the bytes left, must not
            // exceed the 93-byte array, and must be at least 1 for the terminator. Each failure
            // returns its own status before anything is copied.
            if(((iSzskill3len) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if((((int)(iSzskill3len)) > this.szSkill3.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            if(((1) > iSzskill3len))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            // The stored number of bytes is copied into the start of szSkill3.
            ret = srcBuf.readCString(ref this.szSkill3, ((int)(iSzskill3len)));
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The last copied byte must be the terminator that pack appended.
            if((this.szSkill3[(iSzskill3len - 1)] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The first zero must also be the last byte. For a stored length of 5 holding 'a',
            // 'b', zero, 'd', zero, cstrlen gives 2, and 2 + 1 = 3 differs from 5, so the read
            // fails with a length conflict.
            int iSkill3StrLen = (TdrTypeUtil.cstrlen(this.szSkill3) + 1);
            if(((iSzskill3len) != iSkill3StrLen))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // szSkill4 goes through the same length checks and terminator rules, against its own
            // 93-byte array.
            uint iSzskill4len = 0;
            ret = srcBuf.readUInt32(ref iSzskill4len);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            if(((iSzskill4len) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if((((int)(iSzskill4len)) > this.szSkill4.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            if(((1) > iSzskill4len))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            ret = srcBuf.readCString(ref this.szSkill4, ((int)(iSzskill4len)));
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            if((this.szSkill4[(iSzskill4len - 1)] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int iSkill4StrLen = (TdrTypeUtil.cstrlen(this.szSkill4) + 1);
            if(((iSzskill4len) != iSkill4StrLen))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            return ret;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf =  new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret =  this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, the buffer's endian handling is switched off before anything is read.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The numeric fields follow the same order as in pack and unpack.
            ret = srcBuf.readInt32(ref this.iID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iType);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iCategory);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iGrade);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iHeroQuanlity);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iSoulID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readFloat(ref this.fHp);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readFloat(ref this.fPhysicsAttack);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            {
                // In the resource form each string takes a fixed 93-byte slot with no length in
                // front. Exactly 93 bytes are read whatever text they hold, and no terminator or
                // length checks follow.
                int iCount = 93;
                ret =  srcBuf.readCString(ref this.szSkill3, iCount);
                if((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            
            {
                int iCount = 93;
                ret =  srcBuf.readCString(ref this.szSkill4, iCount);
                if((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf =  new TdrVisualBuf();
            TdrError.ErrorType ret =  this.visualize(ref destBuf, indent, separator);
            // The text is handed back even when formatting stopped early with an error status.
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Integers are formatted with d and floats with g, and the two strings are printed
            // from their byte arrays through printString.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", this.iType);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCategory]", "{0:d}", this.iCategory);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrade]", "{0:d}", this.iGrade);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroQuanlity]", "{0:d}", this.iHeroQuanlity);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSoulID]", "{0:d}", this.iSoulID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHp]", "{0:g}", this.fHp);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsAttack]", "{0:g}", this.fPhysicsAttack);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkill3]", this.szSkill3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkill4]", this.szSkill4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            return ret;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the size against the array is checked here; the status then comes from the
            // buffer overload below.
            if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf tempSrcBuf = new TdrReadBuf(ref buffer, (int)size);
            TdrError.ErrorType ret = this.getSizeInfo(tempSrcBuf, ref sizeInfo);
            
            return ret;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {   
            // Reads nothing and leaves sizeInfo as it was, always answering with the not-set
            // status.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
