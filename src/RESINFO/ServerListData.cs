/*
 * Holds one record of an ID, two byte arrays carrying zero-terminated strings of up to 92
 * characters, and a port number, and converts it to and from binary buffers and text through the
 * TDR library. pack and unpack share a length-prefixed encoding: each string is preceded by a
 * 4-byte count of its characters plus the terminating zero. load instead reads each string as a
 * fixed 93-byte block with no prefix, so its input has a different layout from pack's output.
 * byte[] overloads validate and wrap the array, then delegate to the buffer overloads, and the
 * first error code ends each call.
 */
using System;
using System.Xml.Serialization;
using tsf4g_tdr_csharp;



namespace RESINFO
{
    public class ServerListData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates both string arrays at 93 bytes, the capacity every method here assumes: pack
        /// refuses longer content, unpack refuses a larger length prefix, and load reads exactly 93
        /// bytes into each.
        /// </summary>
        public ServerListData()
        {
            szServerName = new byte[93];
            szServerIp = new byte[93];
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public Int32 iID;
        /// <summary>
        /// pack accepts at most 92 bytes before the first zero, leaving room for the terminator
        /// within the 93.
        /// </summary>
        public byte[] szServerName;
        public byte[] szServerIp;
        public Int32 iServerPort;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

            iRet = destBuf.writeInt32(iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The 4-byte length is not known until the string is written, so its slot is reserved
            // at pos1 now and filled in afterwards.
            Int32 pos1 = 0;
            pos1 = destBuf.getUsedSize();
            iRet = destBuf.reserve( 4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            Int32 iBeginPos1 = destBuf.getUsedSize();
            // cstrlen counts the bytes before the first zero; 93 or more would leave no room for a
            // terminator in a 93-byte field, so anything over 92 is rejected before writing.
            int nStrLen1 = TdrTypeUtil.cstrlen(szServerName);
            if (nStrLen1 >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only the counted characters are written, followed by an explicit zero byte, so the
            // encoded string is terminated whatever follows it in the array.
            iRet = destBuf.writeCString(szServerName, nStrLen1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The prefix counts the characters plus the terminator: "abc" writes 4 bytes after the
            // prefix and stores 4 in it, 8 bytes in all for this field.
            uint stru321 = (uint)(destBuf.getUsedSize() - iBeginPos1);
            // Writes into the slot reserved at pos1 rather than appending, so the length sits in
            // front of the string it describes.
            iRet = destBuf.writeUInt32( stru321, pos1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The IP string repeats the reserve, write, terminate and back-fill sequence. With a
            // 3-character name and a 5-character IP, the whole record packs to 4 + 8 + 10 + 4 = 26
            // bytes.
            Int32 pos2 = 0;
            pos2 = destBuf.getUsedSize();
            iRet = destBuf.reserve( 4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            Int32 iBeginPos2 = destBuf.getUsedSize();
            int nStrLen2 = TdrTypeUtil.cstrlen(szServerIp);
            if (nStrLen2 >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szServerIp, nStrLen2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            uint stru322 = (uint)(destBuf.getUsedSize() - iBeginPos2);
            iRet = destBuf.writeUInt32( stru322, pos2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iServerPort);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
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
        /// Reads in the order pack writes. Before any string bytes are copied, each prefix must fit
        /// in the bytes left and in the array, and be at least 1, so a bad prefix fails before
        /// reading past the buffer or the array.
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

            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            uint stru321 = 0; 
            iRet = srcBuf.readUInt32(ref stru321);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
               return iRet;
             }

            if (stru321 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (stru321 > szServerName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A prefix of 0 leaves no room for the terminator and would wrap the unsigned index
            // stru321 - 1 used below, so it is refused here.
            if (1 > stru321)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szServerName, (int)(stru321));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte covered by the prefix must be the terminator that pack writes.
            if (0 != szServerName[stru321 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // A zero before the last byte also conflicts: with prefix 4 and bytes "ab" followed by
            // two zeros, cstrlen is 2, and 2 + 1 = 3 differs from 4, so unpack fails.
            int cstrLentmp1 = TdrTypeUtil.cstrlen(szServerName) + 1;
            if (stru321 != cstrLentmp1)
            {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
                  
            // The IP string goes through the same checks as the name.
            uint stru322 = 0; 
            iRet = srcBuf.readUInt32(ref stru322);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
               return iRet;
             }

            if (stru322 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (stru322 > szServerIp.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > stru322)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szServerIp, (int)(stru322));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szServerIp[stru322 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrLentmp2 = TdrTypeUtil.cstrlen(szServerIp) + 1;
            if (stru322 != cstrLentmp2)
            {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            iRet = srcBuf.readInt32(ref iServerPort);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }
    
        public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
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
        /// Reads a different layout from unpack: after iID, each string is read as exactly 93 bytes
        /// with no length prefix and none of unpack's terminator or length checks, then the port, 4
        /// + 93 + 93 + 4 = 194 bytes in all. disableEndian is called on srcBuf before anything
        /// else.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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
                  
            // 93 matches the arrays allocated in the constructor; the full field width is read
            // regardless of the string's content.
            int stru321 = 93;
            iRet = srcBuf.readCString(ref szServerName, stru321);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
      
            int stru322 = 93;
            iRet = srcBuf.readCString(ref szServerIp, stru322);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }

            iRet = srcBuf.readInt32(ref iServerPort);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      

            return iRet;
        }
    
        /// <summary>
        /// Returns the text in buffer even when a field fails to print.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
       
        /// <summary>
        /// Integers go through printVariable with a decimal format; the two byte arrays go through
        /// printString, which receives the whole array rather than a length.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", 
                "{0:d}", iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szServerName]", 
                szServerName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szServerIp]", 
                szServerIp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iServerPort]", 
                "{0:d}", iServerPort);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


        /// <summary>
        /// Same checks and delegation as the other getSizeInfo entry point.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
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
        /// No size-information field is defined for this record, so the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
