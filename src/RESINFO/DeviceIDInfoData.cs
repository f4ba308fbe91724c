/*
 * Serializes a single device ID, held as a NUL-terminated string in a 93-byte array, through the
 * tsf4g TDR buffers. pack writes a four-byte length prefix that counts the terminator and then the
 * string bytes, and unpack reads them back after checking the prefix against the buffer, the array
 * capacity and the terminator's position. load instead reads a fixed 93-byte block with no prefix,
 * visualize prints the string as labelled text, and getSizeInfo reports that no size info is set.
 */
using tsf4g_tdr_csharp;namespace RESINFO
{
    public class DeviceIDInfoData : tsf4g_csharp_interface
    {
        /// <summary>
        /// The 93 bytes are the capacity that pack, unpack and load test against, leaving 92
        /// characters plus a terminating zero.
        /// </summary>
        public DeviceIDInfoData ()
        {
            this.szDeviceID = new byte[93];
        }
        
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        /// <summary>
        /// Only the bytes before the first zero count as the ID; pack ignores anything after it.
        /// </summary>
        public  byte[] szDeviceID;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf =  new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret =  this.pack(ref destBuf, cutVer);
            // The array and usedSize change only on success, so a failed pack leaves the caller's
            // usedSize as it was.
            if((ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
            
            // Four bytes are reserved for the length, and their offset kept so the length can be
            // filled in once the string is written.
            int iSzdeviceidEntryPos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            int iType = destBuf.getUsedSize();
            int iSzdeviceidlen = TdrTypeUtil.cstrlen(this.szDeviceID);
            // A length of 93 would leave no room for the terminator that pack appends and unpack
            // requires.
            if((iSzdeviceidlen >= 93))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            ret = destBuf.writeCString(this.szDeviceID, iSzdeviceidlen);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(((byte)(0)));
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // Counts from the end of the prefix, so an ID "x1" records 3: two characters and the
            // zero.
            int iSzdeviceidLen = (destBuf.getUsedSize() - iType);
            ret = destBuf.writeUInt32(((uint)(iSzdeviceidLen)), iSzdeviceidEntryPos);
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
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// With a single field, an error leaves szDeviceID either as it was or partly overwritten
        /// by the copy.
        /// </summary>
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
            
            uint iSzdeviceidlen = 0;
            ret = srcBuf.readUInt32(ref iSzdeviceidlen);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // A prefix claiming more bytes than remain is refused before copying.
            if(((iSzdeviceidlen) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if((((int)(iSzdeviceidlen)) > this.szDeviceID.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // Zero is refused because the terminator check below reads element length minus one.
            if(((1) > iSzdeviceidlen))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            ret = srcBuf.readCString(ref this.szDeviceID, ((int)(iSzdeviceidlen)));
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The last copied byte must be zero, and the first zero must be that last byte; a
            // prefix of 3 over "a" and two zeros gives cstrlen 1, plus 1 is 2, which does not
            // match 3.
            if((this.szDeviceID[(iSzdeviceidlen - 1)] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int strLen = (TdrTypeUtil.cstrlen(this.szDeviceID) + 1);
            if(((iSzdeviceidlen) != strLen))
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
        
        /// <summary>
        /// Calls disableEndian on the buffer and then reads a fixed 93-byte block with no prefix
        /// and no terminator check.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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

            {
                int iCount = 93;
                ret =  srcBuf.readCString(ref this.szDeviceID, iCount);
                if((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            
            return ret;
        }
        
        /// <summary>
        /// Sets buffer to the built text even when printing fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf =  new TdrVisualBuf();
            TdrError.ErrorType ret =  this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDeviceID]", this.szDeviceID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            return ret;
        }
        
        /// <summary>
        /// Indexes buffer with no null test and then returns whatever the overload below returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf tempSrcBuf = new TdrReadBuf(ref buffer, (int)size);
            TdrError.ErrorType ret = this.getSizeInfo(tempSrcBuf, ref sizeInfo);
            
            return ret;
        }
        
        /// <summary>
        /// Always returns the not-set error code and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {   
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
