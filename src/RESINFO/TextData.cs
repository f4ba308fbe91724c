/*
 * Holds a text record made of two zero-terminated byte buffers, a 93-byte tag and a 256-byte
 * content, and converts it to and from bytes with the same TDR scheme as PatternData. pack writes
 * each buffer as a 4-byte count followed by the string and its terminator. unpack reads that
 * layout back and rejects counts that overrun the input or the array, or that disagree with where
 * the terminator sits. load instead reads fixed 93- and 256-byte fields with no prefixes, and
 * visualize prints both fields as labelled strings.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class TextData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version constants are 1, so pack, unpack and load all settle on cutVer 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Tag buffer; pack accepts at most 92 bytes before the first zero so a terminator fits in
        /// 93.
        /// </summary>
        public byte[] szTag; /* size=93 */
        /// <summary>
        /// Content buffer; at most 255 bytes before the first zero can be packed.
        /// </summary>
        public byte[] szContent; /* size=256 */
        /// <summary>
        /// Both buffers start zero-filled, which means both are empty strings.
        /// </summary>
        public TextData ()
        {
            szTag = new byte[93];
            szContent = new byte[256];
        }
        
        /// <summary>
        /// Returns success and changes nothing.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty buffer, or an oversized size. buffer and usedSize are replaced
        /// from the writer only when packing succeeds.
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
        /// For szTag and then szContent, reserves a 4-byte count, writes the string bytes and a
        /// zero, then back-fills the count. There is no fixed-size field, so a tag "hi" with empty
        /// content packs to (4+3)+(4+1) = 12 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0, or any value above 1, becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            /*pack count indicator for member szTag*/

            int iUsedSize5 = destBuf.getUsedSize();
            // Reserving the slot first lets the count be written once the string's size is known.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            int iUsedSize6 = destBuf.getUsedSize();
            
            int iStrSize7 = TdrTypeUtil.cstrlen(szTag);
            // A length of 93 or more leaves no room for the terminator in the 93-byte field.
            if (iStrSize7 >= 93 ) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString(szTag, iStrSize7);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            // The terminator is written separately because writeCString was given only the
            // character count.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            // The count is the string bytes plus the terminator, such as 2 + 1 = 3 for "hi", and
            // it is stored back at offset iUsedSize5.
            int iCountSize9 = destBuf.getUsedSize() - iUsedSize6;
            iRet = destBuf.writeUInt32((UInt32)iCountSize9, iUsedSize5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            
            /*pack count indicator for member szContent*/

            int iUsedSize10 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            int iUsedSize11 = destBuf.getUsedSize();
            
            // szContent follows the same steps with a limit of 255 bytes before the zero.
            int iStrSize12 = TdrTypeUtil.cstrlen(szContent);
            if (iStrSize12 >= 256 ) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString(szContent, iStrSize12);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            
            int iCountSize14 = destBuf.getUsedSize() - iUsedSize11;
            iRet = destBuf.writeUInt32((UInt32)iCountSize14, iUsedSize10);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            return iRet;
        }
        
        
        /// <summary>
        /// usedSize is taken from the reader even when unpacking fails.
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
        /// Reads each count and string in pack's order. szTag is filled before szContent is
        /// checked, so a bad content field still leaves the new tag in place.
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
            
            UInt32 iCount20 = 0;
            iRet=srcBuf.readUInt32(ref iCount20);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            // Before any string byte is read, the count must fit in the remaining input, must not
            // exceed the 93-byte array, and must be at least 1.
            if (iCount20 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (iCount20 > szTag.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iCount20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szTag, (int)iCount20);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The counted bytes must end in zero, and cstrlen + 1 must equal the count; a count of
            // 5 over "hi" followed by three zeros fails because 3 != 5.
            if (0 != szTag[iCount20-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iRealStrSize26 = TdrTypeUtil.cstrlen(szTag) + 1;
            if (iCount20 != iRealStrSize26)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            
            // szContent is checked the same way against its 256-byte array.
            UInt32 iCount27 = 0;
            iRet=srcBuf.readUInt32(ref iCount27);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            if (iCount27 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (iCount27 > szContent.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iCount27)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szContent, (int)iCount27);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szContent[iCount27-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iRealStrSize33 = TdrTypeUtil.cstrlen(szContent) + 1;
            if (iCount27 != iRealStrSize33)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            return iRet;
        }
        
        
        /// <summary>
        /// Uses the same buffer checks as unpack, then reads the fixed-width form.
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
        /// Reads exactly 93 and then 256 bytes, 349 in total, with no count prefixes and no
        /// terminator checks.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian changes the caller's reader and stays in effect after this call
            // returns.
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

            int iMemberUnitCount38 = 93;  
                        
            iRet = srcBuf.readCString(ref szTag, iMemberUnitCount38);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            int iMemberUnitCount39 = 256;  
                        
            iRet = srcBuf.readCString(ref szContent, iMemberUnitCount39);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            return iRet;
        }
        
        
        /// <summary>
        /// buffer receives the rendered text even if rendering stopped on an error.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints szTag and then szContent as labelled strings, returning the first error met.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTag]", szTag);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", szContent);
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }
    
    
}
