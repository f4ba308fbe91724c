/*
 * Stores two values, a hero level and a critical rate, and moves them between this object and a
 * TDR byte buffer or a readable text dump. Each byte[] entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the overload of the same name that does the
 * field-by-field work. pack writes iHeroLevel then fCriticalRate, and unpack and load read them
 * back in that same order, so the order of the calls is the wire layout.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class LevelConvertValueData : tsf4g_csharp_interface
{
	public LevelConvertValueData()
	{
	}

	/// <summary>
	/// Both versions are 1, so the clamp in pack, unpack and load turns any cutVer into 1: 0
	/// becomes 1, 5 becomes 1, and 1 stays 1.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1; 
	public static readonly UInt32 CURRVERSION = 1; 

	public int iHeroLevel;
	public float fCriticalRate;

	/// <summary>
	/// Sets no fields, so a new instance keeps the C# defaults of 0 and 0.0f; it only reports
	/// TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		return iRet;
	}

	/** ×îÍâ²ã½Ó¿Ú **/
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		// A null or empty array, or a size larger than the array, is rejected before any buffer is
		// built. A size smaller than the array is accepted and bounds how much the buffer may use.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Runs only on success, so on failure the caller's buffer reference and usedSize stay
			// as they were.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Zero means "use the newest version", and anything above CURRVERSION is cut down to it
		// before the lower bound is checked.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		//ÏÔÊ½ÅÐ¶Ï°æ±¾ºÅÊÇ·ñ´æÔÚ
		

		iRet = destBuf.writeInt32(iHeroLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// Written after iHeroLevel; the readers below depend on this order.
		iRet = destBuf.writeFloat(fCriticalRate);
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
		
		// Set even when unpack failed, so it reports how far reading got; any field read before
		// the failure already holds its new value.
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

		iRet = srcBuf.readInt32( ref iHeroLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readFloat( ref fCriticalRate);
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

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// This call is the only step that differs from unpack; it changes the state of the
		// caller's srcBuf, passed by ref, and that change stays after the method returns.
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
		
		iRet = srcBuf.readInt32( ref iHeroLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readFloat( ref fCriticalRate);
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
		// Assigned whether or not printing failed, so on error the string holds the lines written
		// before the failing field.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iHeroLevel]", "{0:d}", iHeroLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// "{0:g}" prints the float in general format; a printing error stops the dump here.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[fCriticalRate]", "{0:g}", fCriticalRate);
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
		// Unlike the other wrappers, this one does not test buffer for null; the result comes from
		// the overload below.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and leaves sizeInfo unchanged; no size
	/// is worked out from srcBuf.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//ÓÃÓÚÒì³£
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
