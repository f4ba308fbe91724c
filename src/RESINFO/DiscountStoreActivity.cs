using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
    /// <summary>
    /// A fixed-size record of five Int32 fields. pack, unpack, load and visualize must all handle
    /// the fields in the same order.
    /// </summary>
    public class DiscountStoreActivity : tsf4g_csharp_interface{
    public Int32 iModeID;
    public Int32 iType;
    public Int32 iDiscountTop;
    public Int32 iDiscountBottom;
    public Int32 iPropType;
    /// <summary>
    /// Both versions are 1, so there is only one layout. Adding a field means raising CURRVERSION
    /// and guarding the new field with a cutVer check in pack, unpack and load.
    /// </summary>
    public static readonly uint BASEVERSION= 1 ;
    public static readonly uint CURRVERSION= 1 ;
    /**
    * construct the tdr metalib
    */
    public TdrError.ErrorType construct()
    {
        // There is no metadata to build, so this always succeeds.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /**
    * pack a struct into tlv buffer stream
    * param[out] buffer to place pkg
    * param[in] size the buf size to limit the pkg size
    * param[out] usedSize the pkg size used
    * param[in] cutVer cut version
    */
    public TdrError.ErrorType pack( ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
    {
        // A size larger than the array is rejected here, before the write buffer is built, so a
        // write can never run past the array's end. A null or zero-length array is rejected too.
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrWriteBuf destBuf =  new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet= pack( ref destBuf , cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // The array and usedSize are only replaced on success. After a failed pack the caller
            // keeps its original array, and usedSize is left as it was.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    /**
    * pack a struct into tlv buffer stream
    * param[in,out] destBuf input and output buffer structure
    * param[in] cutVer cut version
    */
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
    {

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        /* check cutver function parameters */
        if (0 == cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        // This can only trigger if BASEVERSION is raised above 1 later, because by this point
        // cutVer is at least 1.
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    /* pack entry iModeID */
            iRet = destBuf.writeInt32(iModeID );
            // Stops at the first failed write. Fields already written stay in the buffer, but the
            // byte-array overload does not report them in usedSize.
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* pack entry iType */
            iRet = destBuf.writeInt32(iType );
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* pack entry iDiscountTop */
            iRet = destBuf.writeInt32(iDiscountTop );
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* pack entry iDiscountBottom */
            iRet = destBuf.writeInt32(iDiscountBottom );
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* pack entry iPropType */
            iRet = destBuf.writeInt32(iPropType );
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    return iRet;
    }
    /**
    * unpack a struct from buffer stream
    * param[in] buffer the buffer stream
    * param[in] size the buffer size
    * param[out] usedSize the pkg size used
    * param[in] cutVer cut version
    */
    public TdrError.ErrorType unpack( ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
       TdrReadBuf srcBuf =  new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet= unpack( ref srcBuf, cutVer);
        // Unlike pack, usedSize is set even when unpack fails. It then holds how far reading got
        // before the failing field, so a partial read can be seen.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /**
    * unpack a struct from input stream
    * param[in,out] srcBuf input and output buffer structure
    * param[in] cutVer cut version
    */
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
    {

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        /* check cutver function parameters */
        if (0 == cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    /* unpack entry iModeID */
            iRet = srcBuf.readInt32(ref iModeID);
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* unpack entry iType */
            iRet = srcBuf.readInt32(ref iType);
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* unpack entry iDiscountTop */
            iRet = srcBuf.readInt32(ref iDiscountTop);
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* unpack entry iDiscountBottom */
            iRet = srcBuf.readInt32(ref iDiscountBottom);
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* unpack entry iPropType */
            iRet = srcBuf.readInt32(ref iPropType);
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    return iRet;
    }

    public TdrError.ErrorType 	load( ref byte[] buffer, Int32 size, ref Int32 usedSize,  uint cutVer )
    {
        if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf =  new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet= load( ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads the same five fields in the same order as unpack, but turns off endian conversion
    /// first, so the values are taken from the resource table in the buffer's raw byte order.
    /// </summary>
    public TdrError.ErrorType 	load( ref TdrReadBuf srcBuf, uint cutVer )
    {
        // This changes the state of the caller's buffer object as well, so later reads through the
        // same srcBuf also skip endian conversion.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        /* check cutver function parameters */
        if (0 == cutVer || CURRVERSION < cutVer)
            cutVer = CURRVERSION;
        if (BASEVERSION > cutVer)
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    /* unpack entry iModeID */
            iRet = srcBuf.readInt32(ref iModeID);
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* unpack entry iType */
            iRet = srcBuf.readInt32(ref iType);
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* unpack entry iDiscountTop */
            iRet = srcBuf.readInt32(ref iDiscountTop);
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* unpack entry iDiscountBottom */
            iRet = srcBuf.readInt32(ref iDiscountBottom);
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    /* unpack entry iPropType */
            iRet = srcBuf.readInt32(ref iPropType);
            if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    return iRet;
    }

    /**
    * visualize a struct into string
    * param[out] buffer string output buffer
    * param[in] indent tdr visualize buffer format, using indent space for readable purpose
    * param[in] separator the visualize seperator, if it is 0, using default separator
    */
    public TdrError.ErrorType visualize( ref string buffer, Int32 indent, char separator)
    {
        // buffer is set to whatever text was produced even if printing fails partway, so it may
        // hold only the leading fields.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet= visualize( ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    /**
    * visualize a struct into dest stream
    * param[out] destBuf output visualize buffer
    * param[in] indent tdr visualize buffer format, using indent space for readable purpose
    * param[in] separator the visualize seperator, if it is 0, using default separator
    */
    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, Int32 indent, char separator)
    {

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Each field prints as "[name]" with its value as a decimal integer. A separator of 0
        // selects the default separator.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iModeID" + "]", "{0:"  + "d"  + "}" , iModeID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iType" + "]", "{0:"  + "d"  + "}" , iType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iDiscountTop" + "]", "{0:"  + "d"  + "}" , iDiscountTop);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iDiscountBottom" + "]", "{0:"  + "d"  + "}" , iDiscountBottom);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iPropType" + "]", "{0:"  + "d"  + "}" , iPropType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                return iRet;
    return iRet;
    }
    /**
    * get sizeinfo from cur buffer
    */
    public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size , ref uint sizeInfo)
    {
        if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf =  new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet= getSizeInfo(srcBuf , ref sizeInfo);
        return iRet;
    }
    /**
    * get sizeinfo from cur buffer
    */
   public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf , ref uint sizeInfo)
   {
       // This record has no size-info field, so the call always returns this error and leaves
       // sizeInfo unchanged, whatever the buffer holds.
       return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
   }
};}
