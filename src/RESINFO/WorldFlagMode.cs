/*
 * Holds one fixed record of eight int fields and converts it to and from tsf4g TDR buffers. The
 * byte-array overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf and hand off to the buffer overloads. Those overloads normalize cutVer, then handle
 * the fields one at a time in declaration order and return the first failure. load adds only a
 * disableEndian call before reading, visualize prints the same fields as labelled text, and
 * getSizeInfo reports that no size information is set.
 */
namespace RESINFO
{
using tsf4g_tdr_csharp ;

public class WorldFlagMode : tsf4g_csharp_interface 
{
	public static readonly uint BASEVERSION = 1;
	/// <summary>
	/// Both version constants are 1, so any cutVer given to pack, unpack or load is normalized to 1
	/// before fields are processed.
	/// </summary>
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Serialized in this declaration order as eight 32-bit values, or 32 bytes of field data; the
	/// same order is written out in pack, unpack, load and visualize, and all four must change
	/// together.
	/// </summary>
	public int iFlagID;
	public int iModeID;
	public int iStartHour;
	public int iStartMin;
	public int iEndHour;
	public int iEndMin;
	public int iWidth;
	public int iHeight;

	
	/// <summary>
	/// Assigns nothing, so the fields keep their current values, which are 0 on a new instance; the
	/// result is always TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	
	public TdrError.ErrorType pack( ref byte[] buffer, int size,
                                     ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack( ref destBuf,  cutVer );
		// The caller's buffer and usedSize change only on success, so a failed write leaves
		// usedSize as it was.
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}

	/// <summary>
	/// Writes the eight fields in order and stops at the first failed write, with the earlier
	/// values already in the buffer.
	/// </summary>
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// e.g. a cutVer of 0 or 3 becomes 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
		}
		
		iRet = destBuf.writeInt32( iFlagID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iModeID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iStartHour);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iStartMin);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEndHour);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iEndMin);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iWidth);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32( iHeight);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}


	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize,
                                                      uint cutVer )
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack( ref srcBuf, cutVer );
		
		// Assigned even when unpack failed, so it shows how far reading got.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}
	
	/// <summary>
	/// Overwrites the fields one at a time; a failure partway leaves the earlier fields updated and
	/// the later ones with their old values.
	/// </summary>
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
		}
		
		iRet = srcBuf.readInt32( ref iFlagID );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iModeID );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iStartHour );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iStartMin );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEndHour );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEndMin );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iWidth );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iHeight );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{

		// Runs before the version check and is the only step that sets load apart from unpack.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
		}
		
		iRet = srcBuf.readInt32( ref iFlagID );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iModeID );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iStartHour );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iStartMin );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEndHour );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iEndMin );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iWidth );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32( ref iHeight );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}
	
	/// <summary>
	/// The text is assigned to buffer even if formatting failed partway, giving the partial output.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType ret = visualize( ref destBuf, indent , separator);
		
		buffer = destBuf.getVisualBuf();
		
		return ret;
		
	}
	
	/// <summary>
	/// Prints each field as its bracketed name with "{0:d}" decimal formatting, passing indent and
	/// separator unchanged, e.g. an iStartHour of 20 appears under "[iStartHour]" as 20; the first
	/// failure stops the output.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent , char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iFlagID]", "{0:d}", iFlagID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iModeID]", "{0:d}", iModeID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iStartHour]", "{0:d}", iStartHour);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iStartMin]", "{0:d}", iStartMin);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEndHour]", "{0:d}", iEndHour);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iEndMin]", "{0:d}", iEndMin);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iWidth]", "{0:d}", iWidth);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
 				   "[iHeight]", "{0:d}", iHeight);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		return iRet;
		return iRet;
	}

	/// <summary>
	/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size larger than the array,
	/// and otherwise the result of the overload below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		ret = getSizeInfo( srcBuf, ref sizeInfo);
		
		return ret;
	}
	
	/// <summary>
	/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	

}
}
