/*
 * Holds a drop reward record with an ID, a group count and a fixed array of 50 RandomDropData
 * entries, and serializes it like the other TDR records. The byte-array overloads check the buffer
 * and delegate to the buffer overloads. Those handle iID, then iGroupCnt, then every array entry
 * through the entry's own method of the same name with the same cutVer. All 50 entries are handled
 * whatever iGroupCnt holds.
 */
using tsf4g_tdr_csharp;


namespace RESINFO
{
public class RandomDropReward:tsf4g_csharp_interface
{
	public	int	iID;
	public	int	iGroupCnt;
	/// <summary>
	/// Always 50 entries, created in the constructor; iGroupCnt is stored alongside, but no loop
	/// here reads it.
	/// </summary>
	public	RandomDropData[]	astDropData;
	public RandomDropReward()
	{
		// Every slot gets an object up front so pack, unpack and load can call into each entry
		// without a null check.
		astDropData = new RandomDropData[50];
		for (int i = 0; i < 50;i++ ) 
		{
			astDropData[i] = new RandomDropData();
		}
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	/// <summary>
	/// buffer and usedSize change only when packing succeeds.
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
		
		// Normalized once here and then passed down, so each entry sees 1 rather than the caller's
		// 0 or out-of-range value.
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
		iRet = destBuf.writeInt32(iGroupCnt);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		// Entries are written one after another from index 0 to 49; the first failing entry stops
		// packing, leaving the bytes already written in the buffer.
		for(int i = 0; i < 50; i ++)
		{
			iRet = astDropData[i].pack(ref  destBuf,cutVer);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
		}
		return iRet;
	}
	  
	

	/// <summary>
	/// usedSize is set even when unpacking fails.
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
		iRet = srcBuf.readInt32(ref iGroupCnt);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		// Reads back into the existing 50 objects in place, so the array must keep its
		// constructor-made entries.
		for(int i = 0; i < 50; i ++)
		{
			iRet = astDropData[i].unpack(ref  srcBuf,cutVer);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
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
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
    /// <summary>
    /// Same sequence as unpack but through each entry's load, after disableEndian is applied to the
    /// shared reader.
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
		iRet = srcBuf.readInt32(ref iGroupCnt);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		for(int i = 0; i < 50; i ++)
		{
			iRet = astDropData[i].load(ref  srcBuf,cutVer);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
		}
		return iRet;
	}
	  
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf  destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = visualize(ref destBuf,indent, separator);
      buffer = destBuf.getVisualBuf();
		return iRet;
	}

	
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iID]", "{0:d}", iID);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iGroupCnt]", "{0:d}", iGroupCnt);
        if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
		for (int i = 0; i < 50; i++)
		{
			// Unlike the other loops this one checks for null, so a slot set to null is skipped in
			// the dump instead of stopping it.
			if (astDropData[i] != null)
			{
				// Prints the array name with index i before the entry's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astDropData]", i, true);
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
				// A negative indent is passed through unchanged, while any other indent goes one
				// level deeper for the entry; for example, indent 2 prints entries at 3.
				if(0 > indent)
				{
					iRet = astDropData[i].visualize(ref destBuf,indent, separator);
				}
				else
				{
					iRet = astDropData[i].visualize(ref destBuf,indent + 1, separator);
				}
                if(iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
			}
		}
		return iRet;
	}

	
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
    /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	  
}
}
