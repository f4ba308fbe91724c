/*
 * Holds eight 32-bit integer fields and converts them to and from a byte buffer using the
 * tsf4g_tdr_csharp reader and writer classes. The byte-array overloads validate the array, wrap it
 * in a buffer object and pass it to the buffer overloads, which handle the fields one by one. The
 * order iPower, iGemsEffic1 to iGemsEffic6, then iLegionEffic is shared by pack, unpack and load
 * and defines the record layout. load is unpack preceded by disableEndian on the reader, and
 * visualize renders the same fields as labelled decimal text.
 */
namespace RESINFO
{
using tsf4g_tdr_csharp;
public class WorldMineEfficiencyData : tsf4g_csharp_interface
{ 
public  WorldMineEfficiencyData ()
{
}
/// <summary>
/// With BASEVERSION and CURRVERSION both 1, every incoming cutVer is treated as 1. For example, 0
/// becomes 1, 5 becomes 1, and 1 is kept.
/// </summary>
public  static  readonly uint BASEVERSION = (uint)1; 
public  static  readonly uint CURRVERSION = (uint)1; 
/// <summary>
/// Field order here matches the order on the wire. Inserting or moving a field means changing pack,
/// unpack, load and visualize together.
/// </summary>
public  int iPower;	
public  int iGemsEffic1;	
public  int iGemsEffic2;	
public  int iGemsEffic3;	
public  int iGemsEffic4;	
public  int iGemsEffic5;	
public  int iGemsEffic6;	
public  int iLegionEffic;	
/// <summary>
/// Always succeeds without touching any field, so a fresh instance stays at all zeros.
/// </summary>
public TdrError.ErrorType construct()
{
    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
}

/// <summary>
/// A null array, an empty array, or a size above the array length fails before any writing. On
/// failure buffer and usedSize are left as the caller passed them.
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
        // A complete record is eight 32-bit values, so on success usedSize reflects 32 bytes
        // written.
        usedSize = destBuf.getUsedSize();
    }
    return iRet;
}

public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    // Zero selects the current version, and values above CURRVERSION are capped to it.
    if (cutVer == 0 || (cutVer > CURRVERSION))
    {
        cutVer = CURRVERSION;
    }

    if (cutVer < BASEVERSION)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    // The single-pass do/while(false) lets any write error break out to the one return. Fields
    // after the failing one are never written.
    do
    {
        iRet = destBuf.writeInt32(this.iPower);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemsEffic1);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemsEffic2);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemsEffic3);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemsEffic4);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemsEffic5);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iGemsEffic6);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = destBuf.writeInt32(this.iLegionEffic);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

    }
    while(false);
    return iRet;

}

/// <summary>
/// Unlike pack, usedSize is assigned whether or not reading succeeded, taken from what the reader
/// reports at that point.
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
/// Overwrites this instance's fields in the same order pack writes them. A failed read stops the
/// sequence, leaving earlier fields updated and later fields unchanged.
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

        iRet = srcBuf.readInt32(ref this.iGemsEffic1);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemsEffic2);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemsEffic3);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemsEffic4);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemsEffic5);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemsEffic6);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iLegionEffic);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

    }
    while(false);
    return iRet;

}

/// <summary>
/// Applies the same array checks as unpack and likewise sets usedSize even after a failed load.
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
/// Only the disableEndian call distinguishes this from unpack. Since srcBuf is passed by ref, the
/// change applies to the caller's reader too.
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

        iRet = srcBuf.readInt32(ref this.iGemsEffic1);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemsEffic2);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemsEffic3);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemsEffic4);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemsEffic5);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iGemsEffic6);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

        iRet = srcBuf.readInt32(ref this.iLegionEffic);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            break;
        }

    }
    while(false);
    return iRet;

}

/// <summary>
/// buffer receives the visual text even if a print failed, so it may hold only the leading fields.
/// </summary>
public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
{
    TdrVisualBuf destBuf = new TdrVisualBuf();	
    TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return iRet;
}

/// <summary>
/// Each field is printed as its bracketed name with the value formatted by {0:d}. The method stops
/// and returns the error from the first print that fails.
/// </summary>
public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPower]", "{0:d}",this.iPower);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemsEffic1]", "{0:d}",this.iGemsEffic1);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemsEffic2]", "{0:d}",this.iGemsEffic2);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemsEffic3]", "{0:d}",this.iGemsEffic3);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemsEffic4]", "{0:d}",this.iGemsEffic4);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemsEffic5]", "{0:d}",this.iGemsEffic5);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemsEffic6]", "{0:d}",this.iGemsEffic6);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLegionEffic]", "{0:d}",this.iLegionEffic);
	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
	{
            return iRet;
        }

    return iRet;
}

/// <summary>
/// Checks only the array length against size before wrapping the array in a reader.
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
/// Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
