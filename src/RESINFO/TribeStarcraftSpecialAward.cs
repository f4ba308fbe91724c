/*
 * A fixed record of seventeen 32-bit integers is converted to and from TDR byte buffers: first a
 * ranking pair, then five reward slots, each holding a type, an ID and a count. The byte-array
 * overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * hand off to the buffer overloads. Those overloads adjust the cut version, then write or read the
 * fields in declaration order and stop at the first error. load reads the same layout as unpack,
 * but turns endian conversion off on the source buffer first. visualize prints each field as a
 * labelled decimal value, and getSizeInfo always reports that no size information is set.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
/// <summary>
/// All state lives in the public int fields, and no length, version or tag is stored alongside
/// them. The serialized form is therefore just the seventeen values back to back, 17 × 4 = 68
/// bytes.
/// </summary>
public class TribeStarcraftSpecialAward : tsf4g_csharp_interface
{
    /// <summary>
    /// iStartRanking and iEndOfRanking are the first two values on the wire. No method compares or
    /// checks them against each other, so any pair of values round-trips unchanged.
    /// </summary>
    public int	iStartRanking;
    public int	iEndOfRanking;
    /// <summary>
    /// Each reward slot, 1 through 5, is the triple type, ID, num, in that order. pack, unpack,
    /// load and visualize all repeat this declaration order by hand, so reordering or inserting a
    /// field here changes the wire format only if every one of those methods is edited to match.
    /// </summary>
    public int	iRewardStuffType1;
    public int	iRewardStuffID1;
    public int	iRewardNum1;
    public int	iRewardStuffType2;
    public int	iRewardStuffID2;
    public int	iRewardNum2;
    public int	iRewardStuffType3;
    public int	iRewardStuffID3;
    public int	iRewardNum3;
    public int	iRewardStuffType4;
    public int	iRewardStuffID4;
    public int	iRewardNum4;
    public int	iRewardStuffType5;
    public int	iRewardStuffID5;
    public int	iRewardNum5;

    /// <summary>
    /// Both versions are 1. Every cutVer therefore ends up as 1 after adjustment, and the
    /// version-too-small return in pack, unpack and load cannot be taken with these values.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Nothing is set here, so the fields keep C#'s default of zero. This method always reports
    /// success.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// This wrapper sets up the write buffer for the buffer overload. Here size is the capacity
    /// given to TdrWriteBuf, not the number of bytes to write.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // The call is rejected for a null array, an empty array, or a size larger than the array.
        // A size equal to the array length is accepted. For example, a 68-byte array passes with
        // size 68 but fails with size 100.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
             // buffer and usedSize are assigned only on success. After a failed pack, the caller's
             // usedSize keeps whatever value it had before the call.
             buffer = destBuf.getBeginPtr();
             usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 means "use the current version", and any value above CURRVERSION is
        // capped. For example, both 0 and 5 become 1.
        if( 0 == cutVer || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
		

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
	
        // Each writeInt32 result is checked before the next write. The first non-success code is
        // returned as is, and the fields after it are not written.
        iRet = destBuf.writeInt32( iStartRanking);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iEndOfRanking);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardStuffType1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardStuffID1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardNum1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardStuffType2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardStuffID2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardNum2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardStuffType3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardStuffID3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardNum3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardStuffType4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardStuffID4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardNum4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardStuffType5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardStuffID5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = destBuf.writeInt32( iRewardNum5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        // Control reaches this point only when every write succeeded, so iRet is TDR_NO_ERROR
        // here.
        return iRet;
    }
    /// <summary>
    /// Unlike pack, this wrapper sets usedSize even when unpacking fails. The value then shows how
    /// far the reader got before it stopped.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Fields are filled in place through ref reads. If a read fails partway, the fields read
    /// before it already hold new values, and the fields after it keep their old ones.
    /// </summary>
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
	
        // The read order must match pack's write order exactly, because nothing in the data marks
        // which value belongs to which field.
        iRet = srcBuf.readInt32(ref iStartRanking);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iEndOfRanking);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffType1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffID1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardNum1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffType2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffID2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardNum2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffType3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffID3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardNum3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffType4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffID4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardNum4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffType5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffID5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardNum5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
    
        return iRet;
    }
    /// <summary>
    /// This wrapper does the same validation and usedSize handling as the unpack wrapper, but calls
    /// load instead of unpack.
    /// </summary>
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
    /// <summary>
    /// load reads the same seventeen values in the same order as unpack. The only difference is the
    /// endian setting on srcBuf.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf  srcBuf, uint cutVer)
    {
        //load时关闭字节序转换
        srcBuf.disableEndian();
        // The endian switch above runs before the version check. It therefore happens even when
        // load returns early with an error.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if( 0 == cutVer || cutVer > CURRVERSION)
        {
            cutVer = CURRVERSION;
        }
		

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
	
        iRet = srcBuf.readInt32(ref iStartRanking);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iEndOfRanking);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffType1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffID1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardNum1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffType2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffID2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardNum2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffType3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffID3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardNum3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffType4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffID4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardNum4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffType5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardStuffID5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        iRet = srcBuf.readInt32(ref iRewardNum5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
	    return iRet;
        }
    
        return iRet;
    }
    /// <summary>
    /// A new TdrVisualBuf is used for each call. buffer receives its text whatever iRet is, so
    /// after a failure it holds the lines printed before the failing field.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {    
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
        buffer = destBuf.getVisualBuf();
        
        return iRet;
    }
    /// <summary>
    /// Each field takes one printVariable call. The call gets the field name in brackets as its
    /// label and the "{0:d}" format, so values appear as decimal integers. For example, iRewardNum1
    /// = 30 prints under the label [iRewardNum1] as 30. indent and separator are passed unchanged
    /// to every call.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	// Printing follows declaration order and stops at the first failed print. The field that
	// failed and the fields after it are left out of the output.
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iStartRanking]","{0:d}",iStartRanking);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iEndOfRanking]","{0:d}",iEndOfRanking);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardStuffType1]","{0:d}",iRewardStuffType1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardStuffID1]","{0:d}",iRewardStuffID1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardNum1]","{0:d}",iRewardNum1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardStuffType2]","{0:d}",iRewardStuffType2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardStuffID2]","{0:d}",iRewardStuffID2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardNum2]","{0:d}",iRewardNum2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardStuffType3]","{0:d}",iRewardStuffType3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardStuffID3]","{0:d}",iRewardStuffID3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardNum3]","{0:d}",iRewardNum3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardStuffType4]","{0:d}",iRewardStuffType4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardStuffID4]","{0:d}",iRewardStuffID4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardNum4]","{0:d}",iRewardNum4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardStuffType5]","{0:d}",iRewardStuffType5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardStuffID5]","{0:d}",iRewardStuffID5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
	iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardNum5]","{0:d}",iRewardNum5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
			return iRet;
        }
   
	
        return iRet;
    }
    /// <summary>
    /// After the empty-array and size checks, this wrapper just passes a read buffer to the
    /// overload below. That overload always returns an error and never assigns sizeInfo.
    /// </summary>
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
    /// No size field exists in this record, so srcBuf is never read and sizeInfo is left as the
    /// caller passed it. The result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {

        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
