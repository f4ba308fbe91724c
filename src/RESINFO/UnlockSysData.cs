/*
 * Holds three Int32 fields and a zero-terminated byte string, szModeIcon, and moves them between
 * objects, TDR binary buffers and text. pack writes the three integers, then the string behind a
 * four-byte length that is reserved first and filled in once the string and its terminator are
 * written. unpack reads that length, checks it against the remaining input, the array size and the
 * terminator, then reads the string. load instead reads the string as a fixed 93-byte field with
 * no length prefix, after switching off endian conversion. visualize prints all four fields, and
 * getSizeInfo reports that no size information is set.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
public class UnlockSysData : tsf4g_csharp_interface
{
    public int	iModeID;
    public int	iUnlockCondition;
    public int	iUnlockPara;
    /// <summary>
    /// Capacity is fixed at 93 bytes by the constructor, terminator included, so pack accepts at
    /// most 92 characters and unpack at most 93 stored bytes.
    /// </summary>
    public byte[]	szModeIcon;

    public UnlockSysData()
    {
        szModeIcon = new byte[93];
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// Returns without writing if buffer is null or empty or size exceeds its length; buffer and
    /// usedSize are replaced only when the inner pack succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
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
        // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so with both versions at 1 every
        // request is handled as version 1.
        if( 0 == cutVer || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
		

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
	
        iRet = destBuf.writeInt32( iModeID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iUnlockCondition);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iUnlockPara);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
    // The string's stored length is not known yet, so four bytes are reserved for it here and
    // their offset kept in iVarValue1 for the write after the string; iBeg1 marks where the string
    // bytes begin.
    int iVarValue1 = destBuf.getUsedSize();
    iRet = destBuf.reserve(4);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    int iBeg1 = destBuf.getUsedSize();

        // The string has to leave room for its terminator in the 93-byte array, so a length of 93
        // or more is rejected before any string byte is written.
        int iVarStrLen = TdrTypeUtil.cstrlen(szModeIcon);
        if (iVarStrLen >= 93)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString( szModeIcon, iVarStrLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The terminator is written separately after the characters, so it is counted in the
        // stored length.
        iRet = destBuf.writeUInt8(0);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    
    // If cstrlen gives 3, three characters and the zero make iLen1 4, and 4 is written into the
    // slot reserved at offset iVarValue1.
    int iLen1 = destBuf.getUsedSize() - iBeg1;
    iRet = destBuf.writeUInt32((uint)iLen1,iVarValue1);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
        return iRet;
    }
    
        return iRet;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
        // usedSize is updated even when unpack fails, counting the bytes consumed before the
        // error.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if( 0 == cutVer || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
		
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
	
        iRet = srcBuf.readInt32(ref iModeID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iUnlockCondition);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iUnlockPara);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
            // uiVarSize1 is the stored string length including its terminator; it must fit in the
            // remaining input and in szModeIcon and be at least 1, or the method returns before
            // reading any string byte.
            UInt32 uiVarSize1 = 0;
            iRet = srcBuf.readUInt32(ref uiVarSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            if (uiVarSize1 > srcBuf.getLeftSize())
            {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (uiVarSize1 > szModeIcon.GetLength(0))
            {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > uiVarSize1)
            {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString( ref szModeIcon, (int)uiVarSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
                return iRet;
                }

            // The last byte read must be the terminator, and cstrlen plus one must equal the
            // stored length, so no earlier zero is allowed: with a length of 4, bytes a b c 0
            // pass, while a 0 c 0 gives 1 + 1 = 2 and fails with TDR_ERR_STR_LEN_CONFLICT.
            if (szModeIcon[uiVarSize1-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            
            }
            int iStrLenTmp1 = TdrTypeUtil.cstrlen(szModeIcon)+1;
            if (uiVarSize1 != iStrLenTmp1)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
    
        return iRet;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf  srcBuf, uint cutVer)
    {
        //load时关闭字节序转换
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if( 0 == cutVer || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
		

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
	
        iRet = srcBuf.readInt32(ref iModeID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iUnlockCondition);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iUnlockPara);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
            // Reads the icon as 93 bytes right after the integers, with no length prefix and no
            // terminator check, so the layout load expects is not the one pack writes.
            int iStrLen = 93;
            iRet = srcBuf.readCString(ref szModeIcon,iStrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {    
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
        // buffer receives whatever text was printed, even if a field fails partway.
        buffer = destBuf.getVisualBuf();
        
        return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	// Integers are printed in decimal under their bracketed names; the icon is handed to
	// printString as the whole byte array.
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iModeID]","{0:d}",iModeID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iUnlockCondition]","{0:d}",iUnlockCondition);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iUnlockPara]","{0:d}",iUnlockPara);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szModeIcon]",szModeIcon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, which is also what
    /// the byte-array overload returns once its length check passes.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {

        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
