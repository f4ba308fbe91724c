/*
 * Holds one pattern record (an ID, three 480-byte zero-terminated text layers, a rate weight and a
 * usage byte) and converts it to and from bytes through the TDR buffer types. pack writes the
 * fields in declaration order and gives each layer a 4-byte length prefix. unpack reads that
 * layout back and checks every prefix against the remaining input, the array size and the string's
 * terminator. load reads a different, fixed-width layout in which each layer takes exactly 480
 * bytes with no prefix. visualize renders the fields as labelled text, and each byte[] overload
 * wraps its buffer in a reader or writer and hands off to the buffer-object overload.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class PatternData : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer argument of pack, unpack and load. Both are
        /// 1, so every call ends up working at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public Int32 iID;
        /// <summary>
        /// Zero-terminated text in a 480-byte array. pack accepts at most 479 bytes before the
        /// first zero so the terminator still fits, while load fills all 480 bytes.
        /// </summary>
        public byte[] szGridLayer; /* size=480 */
        /// <summary>
        /// Same 480-byte limits and terminator rules as szGridLayer.
        /// </summary>
        public byte[] szBoardLayer; /* size=480 */
        /// <summary>
        /// Same 480-byte limits and terminator rules as szGridLayer.
        /// </summary>
        public byte[] szOverLayer; /* size=480 */
        public Int32 iRateWeight;
        public byte bUsageType;
        /// <summary>
        /// Allocates each layer at full size and zero-filled, so each starts as an empty string and
        /// unpack's length checks compare against 480.
        /// </summary>
        public PatternData ()
        {
            iID = 0;
            szGridLayer = new byte[480];
            szBoardLayer = new byte[480];
            szOverLayer = new byte[480];
            iRateWeight = 0;
            bUsageType = 0;
        }
        
        /// <summary>
        /// Returns success without touching any field; the starting values come from the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the buffer, then packs into a
        /// writer over the first size bytes. Only on success are buffer (replaced by the writer's
        /// begin pointer) and usedSize updated; on failure both keep the caller's values.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        
        /// <summary>
        /// Writes iID (4 bytes), then for each layer a 4-byte count followed by the string and a
        /// zero byte, then iRateWeight (4 bytes) and bUsageType (1 byte). It returns at the first
        /// writer error, so the output may be partly written. For example, layers "ab", "" and
        /// "xyz" take 4+3, 4+1 and 4+4 bytes, making the record 4+7+5+8+4+1 = 29 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0, or anything above CURRVERSION, is taken as CURRVERSION; for example,
            // 0 or 7 both become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet=destBuf.writeInt32(iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            /*pack count indicator for member szGridLayer*/

            int iUsedSize13 = destBuf.getUsedSize();
            // iUsedSize13, taken just above, marks where the length prefix goes. Reserving 4 bytes
            // skips past that slot so the string can be written first and its length filled in
            // afterwards.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            int iUsedSize14 = destBuf.getUsedSize();
            
            // cstrlen counts the bytes before the first zero, so 479 is the longest string that
            // still leaves room for the terminator in 480 bytes.
            int iStrSize15 = TdrTypeUtil.cstrlen(szGridLayer);
            if (iStrSize15 >= 480 ) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // writeCString is given the measured length, so only the string bytes go out, not the
            // rest of the 480-byte array.
            iRet = destBuf.writeCString(szGridLayer, iStrSize15);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            // The zero terminator is written separately because writeCString was given only the
            // character count.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            // The count covers the string plus its terminator, measured from just after the
            // reserved slot; for "abc" it is 3 + 1 = 4.
            int iCountSize17 = destBuf.getUsedSize() - iUsedSize14;
            // Writes the count into the reserved slot at offset iUsedSize13 rather than at the
            // current end, so the layout reads as prefix, then string.
            iRet = destBuf.writeUInt32((UInt32)iCountSize17, iUsedSize13);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            
            /*pack count indicator for member szBoardLayer*/

            int iUsedSize18 = destBuf.getUsedSize();
            // szBoardLayer repeats the same reserve, write and back-fill steps with its own
            // offsets.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            int iUsedSize19 = destBuf.getUsedSize();
            
            int iStrSize20 = TdrTypeUtil.cstrlen(szBoardLayer);
            if (iStrSize20 >= 480 ) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString(szBoardLayer, iStrSize20);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            int iCountSize22 = destBuf.getUsedSize() - iUsedSize19;
            iRet = destBuf.writeUInt32((UInt32)iCountSize22, iUsedSize18);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }


            /*pack count indicator for member szOverLayer*/

            int iUsedSize23 = destBuf.getUsedSize();
            // szOverLayer repeats the same reserve, write and back-fill steps with its own
            // offsets.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            int iUsedSize24 = destBuf.getUsedSize();
            
            int iStrSize25 = TdrTypeUtil.cstrlen(szOverLayer);
            if (iStrSize25 >= 480 ) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString(szOverLayer, iStrSize25);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            int iCountSize27 = destBuf.getUsedSize() - iUsedSize24;
            iRet = destBuf.writeUInt32((UInt32)iCountSize27, iUsedSize23);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            // iRateWeight and bUsageType follow the three layers with no prefix; unpack and load
            // read them in this same order.
            iRet=destBuf.writeInt32(iRateWeight);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            iRet=destBuf.writeUInt8(bUsageType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            return iRet;
        }
        
        
        /// <summary>
        /// Validates buffer the same way pack does, then unpacks from its first size bytes.
        /// usedSize is set from the reader whether or not unpacking succeeded.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the layout that pack writes. Fields are assigned as they are read, so an error
        /// part way through leaves the earlier fields holding new data and the later ones
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet=srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            UInt32 iCount38 = 0;
            // The 4-byte prefix is the layer's byte count, including its terminator.
            iRet=srcBuf.readUInt32(ref iCount38);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            // Before any string byte is read, the count must fit in what is left of the input,
            // must not exceed the 480-byte array, and must be at least 1 so a terminator can be
            // present.
            if (iCount38 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (iCount38 > szGridLayer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iCount38)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szGridLayer, (int)iCount38);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last counted byte must be the zero terminator.
            if (0 != szGridLayer[iCount38-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects a zero earlier than the last byte. For a count of 4 over 'a','b',0,0,
            // cstrlen gives 2, so 3 != 4 and the read fails.
            int iRealStrSize44 = TdrTypeUtil.cstrlen(szGridLayer) + 1;
            if (iCount38 != iRealStrSize44)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            
            UInt32 iCount49 = 0;
            // szBoardLayer and szOverLayer go through the same prefix and terminator checks as
            // szGridLayer.
            iRet=srcBuf.readUInt32(ref iCount49);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            if (iCount49 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (iCount49 > szBoardLayer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iCount49)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szBoardLayer, (int)iCount49);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szBoardLayer[iCount49-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iRealStrSize55 = TdrTypeUtil.cstrlen(szBoardLayer) + 1;
            if (iCount49 != iRealStrSize55)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            
            UInt32 iCount59 = 0;
            iRet=srcBuf.readUInt32(ref iCount59);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            if (iCount59 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (iCount59 > szOverLayer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iCount59)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szOverLayer, (int)iCount59);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szOverLayer[iCount59-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iRealStrSize66 = TdrTypeUtil.cstrlen(szOverLayer) + 1;
            if (iCount59 != iRealStrSize66)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The trailing fields are read with no length or range checks.
            iRet=srcBuf.readInt32(ref iRateWeight);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            iRet=srcBuf.readUInt8(ref bUsageType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            return iRet;
        }
        
        
        /// <summary>
        /// Uses the same parameter checks and usedSize handling as the unpack wrapper, but reads
        /// the fixed-width layout.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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
        /// Reads a fixed-width record with no length prefixes: iID, then exactly 480 bytes into
        /// each layer, then iRateWeight and bUsageType, for 4+3*480+4+1 = 1449 bytes in all. Unlike
        /// unpack, it does not check that any layer ends in a zero byte.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied to the caller's reader before the first read and is not
            // restored here, so it also governs any later reads the caller makes through srcBuf.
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

            iRet=srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            // The read length is the full array size, not a count taken from the data.
            int iMemberUnitCount77 = 480;  
                        
            iRet = srcBuf.readCString(ref szGridLayer, iMemberUnitCount77);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            int iMemberUnitCount78 = 480;  
                        
            iRet = srcBuf.readCString(ref szBoardLayer, iMemberUnitCount78);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            int iMemberUnitCount79 = 480;  
                        
            iRet = srcBuf.readCString(ref szOverLayer, iMemberUnitCount79);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            iRet=srcBuf.readInt32(ref iRateWeight);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            iRet=srcBuf.readUInt8(ref bUsageType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            return iRet;
        }
        
        
        /// <summary>
        /// Always replaces buffer with the text gathered so far, even when rendering fails part
        /// way.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Emits one labelled entry per field in declaration order; numbers use the {0:d} format
        /// and layers are printed as strings. The first failing print ends the method with its
        /// error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGridLayer]", szGridLayer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBoardLayer]", szBoardLayer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOverLayer]", szOverLayer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRateWeight]", "{0:d}", iRateWeight);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUsageType]", "{0:d}", bUsageType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }

            return iRet;
        }
        
        
        
        /// <summary>
        /// Rejects an empty buffer or an oversized size, then wraps the first size bytes in a
        /// reader and hands off to the overload below.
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
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo unchanged, so
        /// callers of either overload always get that error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }
    
    
}
