/*
 * Holds one level ID and four text IDs, two for the start of a level and two for its end, and
 * serializes them as five consecutive Int32 values through the TDR buffer classes. construct fills
 * every field with 1. The byte[] methods check the array, then call the buffer overloads that read
 * or write the fields. The field order in pack, unpack, load and visualize is the same, and the
 * readers must match the writer. load differs from unpack only in switching off endian handling on
 * the read buffer first. getSizeInfo has no size to report and returns an error code.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class LevelDialogConfigData : tsf4g_csharp_interface
{
	public LevelDialogConfigData()
	{
	}

	/// <summary>
	/// With both set to 1, the version clamp below always leaves cutVer at 1, and none of the five
	/// fields depends on the version.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1; 
	public static readonly UInt32 CURRVERSION = 1; 

	/// <summary>
	/// The first Int32 in the packed form, and the first line of the visualize output.
	/// </summary>
	public int iLevelID;
	public int iStartTextID1;
	public int iStartTextID2;
	public int iEndTextID1;
	public int iEndTextID2;

	/// <summary>
	/// Sets all five IDs to 1, for example before the object is packed or shown without having been
	/// loaded. Call it before unpack or load and those reads overwrite the values.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		iLevelID = 1;
		iStartTextID1 = 1;
		iStartTextID2 = 1;
		iEndTextID1 = 1;
		iEndTextID2 = 1;

		return iRet;
	}

	/** ×îÍâ²ã½Ó¿Ú **/
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		// A null or zero-length array, or a size beyond its length, returns
		// TDR_ERR_INVALID_BUFFER_PARAMETER without touching usedSize.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Reached only when every write succeeded; usedSize then counts the bytes written,
			// five Int32 values in all.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. For example, cutVer
		// 3 becomes 1, and 1 passes the BASEVERSION check.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		//ÏÔÊ½ÅÐ¶Ï°æ±¾ºÅÊÇ·ñ´æÔÚ
		

		iRet = destBuf.writeInt32(iLevelID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iStartTextID1);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iStartTextID2);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iEndTextID1);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// Last field written; adding a field after it would also need a matching read at the end
		// of unpack and load.
		iRet = destBuf.writeInt32(iEndTextID2);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
		TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
		
		// Written even after a failed read, so the caller can see how many bytes were taken;
		// fields read before the failure keep their new values.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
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

		// Fields are read in exactly the order pack wrote them; reordering either side would shift
		// every later ID.
		iRet = srcBuf.readInt32( ref iLevelID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iStartTextID1);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iStartTextID2);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iEndTextID1);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iEndTextID2);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

	/** load Óë unpack ·½·¨µÄÇø±ðÔÚÓÚ******Ð¡¶ËÄ£Ê½µÄ²»Í¬ **/
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
		TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
		
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Same reads as unpack, but it first calls disableEndian on the caller's buffer, and that
	/// setting stays on the buffer after return.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, UInt32 cutVer)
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
		
		iRet = srcBuf.readInt32( ref iLevelID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32( ref iStartTextID1);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32( ref iStartTextID2);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32( ref iEndTextID1);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32( ref iEndTextID2);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		
		return iRet;
	}

	/** visualize ·½·¨ÓÃÓÚ½«Ò»¸ö¸´ºÏÔÖ»¯³É×Ö·û´®´òÓ¡³öÀ´**/
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
		// Assigned even when visualize fails, giving the text produced up to the failing field.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Each ID is printed with its bracketed name and the decimal format "{0:d}"; the first
		// printing error ends the dump.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iLevelID]", "{0:d}", iLevelID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStartTextID1]", "{0:d}", iStartTextID1);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStartTextID2]", "{0:d}", iStartTextID2);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEndTextID1]", "{0:d}", iEndTextID1);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iEndTextID2]", "{0:d}", iEndTextID2);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		

		return iRet;
	}

	/*
	 * ±¾Àà×î´óSIZE
	 */
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Checks length and size but not null, then passes a new read buffer to the overload
		// below.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	
	/// <summary>
	/// Has no size information to give: it returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not set
	/// sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//ÓÃÓÚÒì³£
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
