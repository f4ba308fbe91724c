/*
 * Holds a record made of an Int32, a zero-terminated byte string kept in a 93-byte array, and five
 * floats, and converts it to and from byte buffers through the tsf4g TDR runtime. pack writes the
 * string behind a 4-byte length prefix that it fills in after the string bytes are written. unpack
 * reads that prefix and checks it against the remaining input, the array size and the terminator.
 * load uses a different layout, with no prefix and a fixed 93-byte string, after calling
 * disableEndian on the buffer. Byte-array overloads validate the array and delegate to buffer
 * overloads that share this object's fields.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class WorldBossData : tsf4g_csharp_interface
    {
        public WorldBossData ()
        {
            // The size 93 is also the length limit in pack, the bound in unpack (through
            // GetLength) and the fixed field width in load, so all three paths depend on this
            // allocation.
            szMonsterScript = new byte[93];
        }
        
        public Int32 iID;
        /// <summary>
        /// Holds raw bytes whose text ends at a zero byte; visualize prints it through printString.
        /// </summary>
        public byte[] szMonsterScript;
        public float fHp;
        public float fPhysicsAttack;
        public float fMagicPower;
        public float fPhysicsArmor;
        public float fMagicResistance;
        
        public static readonly UInt32 BASEVERSION = ((UInt32)(1));
        public static readonly UInt32 CURRVERSION = ((UInt32)(1));
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        } 
        
        /// <summary>
        /// Packs into a caller array; buffer and usedSize change only when the whole record packed
        /// without error.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer,  int size,  ref int usedSize, UInt32 cutVer)
        {
            if(null == buffer
                || 0 == buffer.GetLength(0)
                || ((int)size) > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf hostDestBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType ret = pack(ref hostDestBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = hostDestBuf.getBeginPtr();
                usedSize = hostDestBuf.getUsedSize();
            }
            
            return ret;
        } 
        
        /// <summary>
        /// Writes iID, then the string as a length-prefixed block, then the five floats in
        /// declaration order, stopping at the first failure.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((((UInt32)(0)) == cutVer) || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = destBuf.writeInt32( iID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            // pos1 marks where the 4-byte length prefix goes. Its value is not known until the
            // string is written, so space is reserved now and filled in afterwards.
            int pos1 = destBuf.getUsedSize();
            
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            // pos2 is where the string bytes start, and the prefix value is measured from here.
            int pos2 = destBuf.getUsedSize();
            
            int strLen = TdrTypeUtil.cstrlen(szMonsterScript);
            // At most 92 text bytes pass, so the text plus its terminator still fits the 93-byte
            // array that unpack reads into.
            if ((int) strLen >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            ret = destBuf.writeCString(szMonsterScript, strLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            // The terminator is written separately after the strLen text bytes, and unpack rejects
            // a block whose last byte is not zero.
            ret = destBuf.writeUInt8((byte)(0)); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            // count is the number of bytes written since pos2, text plus terminator. For a 3-byte
            // text count is 4, and it is stored into the reserved slot at pos1.
            UInt32 count = ((UInt32)destBuf.getUsedSize()) - ((UInt32)pos2);
            ret = destBuf.writeUInt32(count, pos1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            // Five floats follow, so a packed record is 4 (iID) + 4 (prefix) + count + 20 bytes,
            // for example 32 bytes with a 3-byte text.
            ret = destBuf.writeFloat( fHp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeFloat( fPhysicsAttack);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeFloat( fMagicPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeFloat( fPhysicsArmor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeFloat( fMagicResistance);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            return ret;
        } 
        
        /// <summary>
        /// Wrapper like pack's, except that usedSize is assigned even after a failed unpack.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(null == buffer
                || 0 == buffer.GetLength(0)
                || ((int)size) > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        } 
        
        /// <summary>
        /// Reads the layout pack produces and rejects string blocks that do not match it. Checks
        /// run both before and after the bytes are copied, and fields read before an error keep
        /// their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((((UInt32)(0)) == cutVer) || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readInt32( ref iID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            UInt32 strLen = 0;
            ret = srcBuf.readUInt32(ref strLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The prefix is compared with the bytes left before anything is copied, so a length
            // larger than the remaining input fails here.
            if (strLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            // A length above the array's 93 bytes is refused, so the copy stays within
            // szMonsterScript.
            if ((int) strLen > szMonsterScript.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // A zero length is refused because even an empty text needs its one-byte terminator.
            if (((UInt32)(1)) > strLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            ret = srcBuf.readCString(ref szMonsterScript, (int) strLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The last copied byte must be the terminator. Index strLen-1 is in range because the
            // checks above hold strLen between 1 and the array length.
            if (szMonsterScript[strLen-1] != 0)
            {
            	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The prefix must equal the length cstrlen reports plus one for the terminator. For
            // example, a block of abc followed by a zero has prefix 4 and cstrlen 3, so it passes,
            // while a prefix that does not equal that sum is a conflict.
            int realSize = TdrTypeUtil.cstrlen(szMonsterScript) + 1;//在0结尾
            if (((UInt32)strLen) != realSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            ret = srcBuf.readFloat( ref fHp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readFloat( ref fPhysicsAttack);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readFloat( ref fMagicPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readFloat( ref fPhysicsArmor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readFloat( ref fMagicResistance);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            return ret;
        } 
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(null == buffer
                || 0 == buffer.GetLength(0)
                || ((int)size) > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        } 
        
        /// <summary>
        /// Reads a fixed layout: iID, exactly 93 bytes into szMonsterScript, then five floats, 4 +
        /// 93 + 20 = 117 bytes in all. This is not the length-prefixed form that pack writes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Called on the caller's buffer before anything else, so whatever it sets stays after
            // load returns.
            srcBuf.disableEndian();
            
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((((UInt32)(0)) == cutVer) || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readInt32( ref iID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            // The full array width is always read, so the string field has a fixed size in this
            // layout whatever the text length.
            int strLen = 93;
            ret = srcBuf.readCString(ref szMonsterScript, strLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readFloat( ref fHp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readFloat( ref fPhysicsAttack);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readFloat( ref fMagicPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readFloat( ref fPhysicsArmor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readFloat( ref fMagicResistance);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            return ret;
        }
        
        /// <summary>
        /// Returns the text through buffer even when an error stopped printing part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer,int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            
            buffer = visualBuf.getVisualBuf();
            
            return ret;
        }
        
        /// <summary>
        /// Prints iID with {0:d}, the byte array through printString and each float with the
        /// general {0:g} format, stopping at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMonsterScript]", szMonsterScript);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHp]", "{0:g}", fHp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsAttack]", "{0:g}", fPhysicsAttack);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicPower]", "{0:g}", fMagicPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsArmor]", "{0:g}", fPhysicsArmor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicResistance]", "{0:g}", fMagicResistance);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            return ret;
        } 
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) || ((int)size) > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        } 
        
        /// <summary>
        /// No size field is defined here either; every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        } 
    } 
}
