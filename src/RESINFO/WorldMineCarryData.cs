/*
 * Holds nine 32-bit integer fields and moves them between the object and a byte buffer through the
 * tsf4g_tdr_csharp buffer classes. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands it to the buffer-based overload that does the work. pack,
 * unpack and load walk the fields in the same fixed order, iPower first and iLegionDropID last, so
 * that order is the record layout and must stay identical in all three. load differs from unpack
 * only by calling disableEndian on the reader first, and visualize prints the same fields as
 * labelled text.
 */
namespace RESINFO
{
using tsf4g_tdr_csharp;
public class WorldMineCarryData : tsf4g_csharp_interface
{ 
public  WorldMineCarryData ()
{
}
/// <summary>
/// Both versions are 1, so every cutVer ends up as 1 after clamping: 0 and 2 are replaced by
/// CURRVERSION, and 1 passes through unchanged.
/// </summary>
public  static  readonly uint BASEVERSION = (uint)1; 
public  static  readonly uint CURRVERSION = (uint)1; 
/// <summary>
/// Declaration order matches the serialized order. Moving a field without changing pack, unpack and
/// load together would misalign every value after it.
/// </summary>
public  int iPower;	
public  int iGemLimit1;	
public  int iGemLimit2;	
public  int iGemLimit3;	
public  int iGemLimit4;	
public  int iGemLimit5;	
public  int iGemLimit6;	
public  int iLegionLimit;	
public  int iLegionDropID;	
/// <summary>
/// Does no setup and always reports success. The fields keep whatever values they hold, which is 0
/// for a new instance.
/// </summary>
public TdrError.ErrorType construct()
{
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
}

/// <summary>
/// Rejects a null or empty array, and a size larger than the array, before anything is written.
/// buffer and usedSize are replaced only when packing succeeds, so on failure the caller's usedSize
/// keeps its old value.
/// </summary>
public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
{
    if(buffer == null || (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0))))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);	
    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
    {
        buffer = destBuf.getBeginPtr();
        // usedSize is what the writer reports as written. A full record is nine 32-bit values, or
        // 36 bytes.
        usedSize = destBuf.getUsedSize();
    }
    return iRet;
}

public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    // A cutVer of 0 means the current version, and anything above CURRVERSION is lowered to it.
    if (cutVer == 0 || (cutVer > CURRVERSION))
    {
        cutVer = CURRVERSION;
    }

    if (cutVer < BASEVERSION)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    // The do/while(false) block runs once and lets each failed write break straight to the single
    // return. The first error code is returned, and the fields after the failing one are not
    // written.
    do
    {
        iRet = destBuf.writeInt32(this.iPower);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemLimit1);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemLimit2);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemLimit3);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemLimit4);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemLimit5);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemLimit6);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iLegionLimit);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iLegionDropID);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

    }
    while(false);
    return iRet;

}

/// <summary>
/// Makes the same buffer checks as pack, but usedSize is set even when reading fails, from whatever
/// position the reader then reports.
/// </summary>
public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if(buffer == null || (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0))))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
}

/// <summary>
/// Reads straight into this instance's fields in pack order. If a read fails, the fields read
/// before it already hold their new values and the later ones keep their old values, so the object
/// can be left half updated.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if (cutVer == 0 || (cutVer > CURRVERSION))
    {
        cutVer = CURRVERSION;
    }

    if (cutVer < BASEVERSION)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    do
    {
        iRet = srcBuf.readInt32(ref this.iPower);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit1);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit2);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit3);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit4);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit5);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit6);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iLegionLimit);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iLegionDropID);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

    }
    while(false);
    return iRet;

}

/// <summary>
/// Makes the same checks and usedSize handling as the byte-array unpack, but routes to the load
/// overload.
/// </summary>
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
    if(buffer == null || (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0))))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
}


/// <summary>
/// Differs from unpack only in calling disableEndian on the reader before reading; field order and
/// error handling are the same. Because the reader is passed by ref, the caller's reader still
/// carries that change after load returns.
/// </summary>
public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
    srcBuf.disableEndian();
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    if (cutVer == 0 || (cutVer > CURRVERSION))
    {
        cutVer = CURRVERSION;
    }

    if (cutVer < BASEVERSION)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    do
    {
        iRet = srcBuf.readInt32(ref this.iPower);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit1);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit2);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit3);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit4);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit5);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemLimit6);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iLegionLimit);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iLegionDropID);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

    }
    while(false);
    return iRet;

}

/// <summary>
/// The text is copied out of the visual buffer even when printing fails, so after a failure buffer
/// holds the fields printed up to that point.
/// </summary>
public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
{
    TdrVisualBuf destBuf = new TdrVisualBuf();	
    TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return iRet;
}

/// <summary>
/// Prints each field as its bracketed name and its value in decimal ({0:d}), in the same order as
/// pack. It returns at the first print that fails.
/// </summary>
public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPower]", "{0:d}",this.iPower);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemLimit1]", "{0:d}",this.iGemLimit1);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemLimit2]", "{0:d}",this.iGemLimit2);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemLimit3]", "{0:d}",this.iGemLimit3);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemLimit4]", "{0:d}",this.iGemLimit4);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemLimit5]", "{0:d}",this.iGemLimit5);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemLimit6]", "{0:d}",this.iGemLimit6);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLegionLimit]", "{0:d}",this.iLegionLimit);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLegionDropID]", "{0:d}",this.iLegionDropID);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

    return iRet;
}

/// <summary>
/// Checks only the array length against size, then wraps the array in a reader and delegates.
/// </summary>
public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
{
    if(buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
}

/// <summary>
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so this type yields no
/// size information.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
