/*
 * Holds one loading tip record and converts it to and from bytes in three ways: pack and unpack
 * use a length-prefixed string, load reads a fixed 128-byte string slot, and visualize writes a
 * readable text dump. Each byte-array overload checks the buffer, wraps it in a TDR buffer and
 * delegates to the buffer overload. That overload writes or reads fields in declaration order and
 * stops at the first error code. Pack and unpack must agree on field order, so a field added to
 * one must be added to the other at the same position.
 */
using tsf4g_tdr_csharp;


namespace RESINFO
{
public class LoadingTip:tsf4g_csharp_interface
{
	public	int	iID;
	/// <summary>
	/// Fixed 128-byte NUL-terminated string; pack rejects text of 128 or more bytes so the
	/// terminator always fits, and unpack rejects a stored length larger than this array.
	/// </summary>
	public	byte[]	szTip;
	public	int	iPlatform;
	public	int	iMode;
	public	int	iCondition;
	public	int	iConditionParam;
	public	int	iConditionParam2;
	public	int	iConditionWeight;
	public LoadingTip()
	{
		szTip = new byte[128];
	}

	/// <summary>
	/// With both at 1, the normalization below turns every cutVer into 1, so every field is always
	/// handled.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	/// <summary>
	/// Writes into the caller's buffer up to size bytes; buffer and usedSize are updated only on
	/// success, so after a failure usedSize keeps its old value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if(iRet == TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
		return iRet;
	}


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0 or above CURRVERSION means the current version; for example, cutVer 5
		// becomes 1.
		if (0==cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeInt32(iID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		// The string's length is not known yet, so its 4 bytes are reserved here and filled in at
		// sizePos once the string is written.
		int sizePos = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		int beginPos = destBuf.getUsedSize();
		int szTipLen = TdrTypeUtil.cstrlen(szTip);
		// Rejects 128 or more bytes before any string byte is written, since the stored string
		// plus its terminator must fit the 128-byte array on unpack.
		if ((int)szTipLen >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szTip, szTipLen);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = destBuf.writeUInt8((byte)0 );
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		
		// Length covers the text and its terminating zero: for "abc" it is 4, and the whole record
		// is then 4+4+4+24 = 36 bytes.
		uint tmpSizeInfoType = (uint)(destBuf.getUsedSize() - beginPos);

		iRet = destBuf.writeUInt32(tmpSizeInfoType, sizePos );
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = destBuf.writeInt32(iPlatform);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = destBuf.writeInt32(iMode);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = destBuf.writeInt32(iCondition);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = destBuf.writeInt32(iConditionParam);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = destBuf.writeInt32(iConditionParam2);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = destBuf.writeInt32(iConditionWeight);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		return iRet;
	}
	  
	

	/// <summary>
	/// Unlike pack, usedSize is set even when unpacking fails, showing how far reading got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0==cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		uint tmpszTipSizeInfoType=0;
		iRet = srcBuf.readUInt32(ref tmpszTipSizeInfoType);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
 		// The length read from the stream is checked against the remaining bytes, the 128-byte
 		// array and a minimum of 1 before any string byte is copied.
 		if (tmpszTipSizeInfoType > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if ((int)tmpszTipSizeInfoType > szTip.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
	
		if (1 > tmpszTipSizeInfoType)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szTip, (int)tmpszTipSizeInfoType);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		// The last copied byte must be the terminator, and cstrlen+1 must equal the stored length,
		// so a zero inside the text is also rejected; for example, length 4 with bytes a,b,0,0
		// gives cstrlen 2, so 3 is not 4 and it fails.
		if ((byte)0x0 != szTip[(int)tmpszTipSizeInfoType - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int tmpUnpackstrlen = TdrTypeUtil.cstrlen(szTip) + 1;

		if ((uint)tmpszTipSizeInfoType != (uint)tmpUnpackstrlen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readInt32(ref iPlatform);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iMode);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iCondition);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iConditionParam);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iConditionParam2);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iConditionWeight);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		return iRet;
	}
	  
	
	/// <summary>
	/// Wrapper for the fixed-layout load; as with unpack, usedSize is reported on failure too.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
	if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
    /// <summary>
    /// Reads a layout without the length prefix: after iID the tip is read as a fixed 128-byte
    /// slot, then the six integers follow. The reader is switched by disableEndian before the first
    /// read, so that setting applies to every field below.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0==cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		int szTipLen = 128;
		iRet = srcBuf.readCString(ref szTip, (int)szTipLen);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }

		iRet = srcBuf.readInt32(ref iPlatform);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iMode);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iCondition);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iConditionParam);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iConditionParam2);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = srcBuf.readInt32(ref iConditionWeight);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		return iRet;
	}
	  
	
	/// <summary>
	/// Builds a fresh text buffer and returns its content even when a field fails, so a partial
	/// dump can come back with an error code.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf  destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = visualize(ref destBuf,indent, separator);
      buffer = destBuf.getVisualBuf();
		return iRet;
	}

	
    /// <summary>
    /// Prints fields in the same order as pack, each labeled with its bracketed name; integers use
    /// the d format.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iID]", "{0:d}", iID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szTip]", szTip);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iPlatform]", "{0:d}", iPlatform);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iMode]", "{0:d}", iMode);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iCondition]", "{0:d}", iCondition);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iConditionParam]", "{0:d}", iConditionParam);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iConditionParam2]", "{0:d}", iConditionParam2);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iConditionWeight]", "{0:d}", iConditionWeight);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		return iRet;
	}

	
    /// <summary>
    /// Checks the buffer size and hands a reader to the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	
	
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	  
}
}
