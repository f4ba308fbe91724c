/*
 * Describes one dialog entry: a text ID, a level ID and index, a type, a character ID and a
 * position. It packs these fields with mixed widths into a TDR buffer and reads them back, or
 * prints them as text. The fields go Int32, Int16, Int8, Int8, Int16, Int8, with no other data
 * between them, so the layout is set only by the order of the read and write calls. The byte[]
 * wrappers check the array and delegate to the buffer overloads. load repeats unpack after
 * disabling endian handling on the buffer.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
public class LevelDialogContextData : tsf4g_csharp_interface
{
	public LevelDialogContextData()
	{
	}

	/// <summary>
	/// Both 1: after the clamp in each serializer, cutVer is always 1, and no field is skipped by
	/// version.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1; 
	public static readonly UInt32 CURRVERSION = 1; 

	/// <summary>
	/// Int32 on the wire; construct sets it to 1001.
	/// </summary>
	public int iTextID;
	/// <summary>
	/// Held as short and written with writeInt16, so values must fit −32768..32767.
	/// </summary>
	public short nLevelID;
	/// <summary>
	/// sbyte fields go out as single bytes with writeInt8 and are printed in hex by visualize.
	/// </summary>
	public sbyte chLevelIndex;
	public sbyte chType;
	/// <summary>
	/// Int16 like nLevelID; construct sets it to 1.
	/// </summary>
	public short nCharID;
	public sbyte chPosition;

	/// <summary>
	/// Sets the defaults iTextID 1001, nLevelID 0, chLevelIndex 0, chType 1, nCharID 1 and
	/// chPosition 1.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		iTextID = 1001;
		nLevelID = 0;
		chLevelIndex = 0;
		chType = 0x1;
		nCharID = 1;
		chPosition = 0x1;

		return iRet;
	}

	/** ×îÍâ²ã½Ó¿Ú **/
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		// Rejects a null or empty array, or a size longer than the array; a shorter size is
		// allowed and limits the write buffer.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// On success the caller gets the buffer's start and the bytes used: 11, if each write
			// takes its type's width (4+2+1+1+2+1).
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Clamp: cutVer 0 or above CURRVERSION becomes CURRVERSION, so cutVer 9 ends as 1 and
		// passes the BASEVERSION check.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		//ÏÔÊ½ÅÐ¶Ï°æ±¾ºÅÊÇ·ñ´æÔÚ
		

		iRet = destBuf.writeInt32(iTextID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// Two bytes here, not four; unpack and load must call readInt16 at this same point or
		// every later field is misread.
		iRet = destBuf.writeInt16(nLevelID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt8(chLevelIndex);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt8(chType);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt16(nCharID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// Last field written; a write failure on any field returns at once and leaves the earlier
		// bytes in the buffer.
		iRet = destBuf.writeInt8(chPosition);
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
		
		// Set whether or not unpack succeeded, so after a short buffer it shows how many bytes
		// were read before the failure.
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

		// Reads mirror pack's order and widths; fields read before an error keep their new values,
		// and later fields keep their old ones.
		iRet = srcBuf.readInt32( ref iTextID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16( ref nLevelID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt8( ref chLevelIndex);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt8( ref chType);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt16( ref nCharID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt8( ref chPosition);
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
		// Turns off endian handling on the caller's buffer before reading, and the buffer keeps
		// that setting after return; apart from this, the reads match unpack.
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
		
		iRet = srcBuf.readInt32( ref iTextID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt16( ref nLevelID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt8( ref chLevelIndex);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt8( ref chType);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt16( ref nCharID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt8( ref chPosition);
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
		// The string is assigned even when printing fails, so it can hold only the first few
		// fields.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Integer fields print in decimal with "{0:d}"; a printing error returns at once.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iTextID]", "{0:d}", iTextID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[nLevelID]", "{0:d}", nLevelID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The sbyte fields use "0x{0:x2}", so under .NET composite formatting chType 1 prints as
		// 0x01.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[chLevelIndex]", "0x{0:x2}", chLevelIndex);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[chType]", "0x{0:x2}", chType);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[nCharID]", "{0:d}", nCharID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[chPosition]", "0x{0:x2}", chPosition);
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
		// Checks the length and size of buffer but does not test it for null; the outcome comes
		// from the overload below.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	
	/// <summary>
	/// Gives no size: every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as
	/// passed in.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//ÓÃÓÚÒì³£
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
