/*
 * Serializes two record types with the TDR buffer library: each writes its public fields in
 * declared order into a TdrWriteBuf with pack, reads them back from a TdrReadBuf with unpack or
 * load, and renders them as indented text with visualize. The byte[] overloads of pack, unpack,
 * load and getSizeInfo check the buffer, wrap it and delegate to the buffer-based overloads, which
 * do the field work. Each read or write step returns the first error it meets, so fields handled
 * before the failing step keep what was already written or read. AndroidAdaptCfgData also carries
 * a zero-terminated string that pack and unpack frame with a 4-byte length, while load reads it
 * with no length prefix.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	/// <summary>
	/// Record of a 93-byte model string plus five byte values; pack lays out a 4-byte length, the
	/// string bytes and their terminating zero, then bUltraHigh, bHigh, bMiddle, bLow and bVeryLow
	/// as one unsigned byte each.
	/// </summary>
	public class AndroidAdaptCfgData : tsf4g_csharp_interface
	{
		/// <summary>
		/// Fixed 93-byte array: pack rejects a string whose cstrlen is 93 or more, so at most 92
		/// bytes plus the terminating zero fit.
		/// </summary>
		public byte[] szModelID;
		public byte bUltraHigh;
		public byte bHigh;
		public byte bMiddle;
		public byte bLow;
		public byte bVeryLow;
	
		public AndroidAdaptCfgData()
		{
			// A new array is all zeros, so a fresh record holds an empty zero-terminated string.
			szModelID = new byte[93];
		}
		
		/// <summary>
		/// Both versions are 1, so after the clamp in pack, unpack and load every cutVer ends up as
		/// 1: 0 and anything above 1 are replaced by 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Does no setup and always returns TDR_NO_ERROR; the constructor has already sized
		/// szModelID.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		/// <summary>
		/// Checks the caller's buffer and size, wraps them in a TdrWriteBuf and packs into it;
		/// buffer and usedSize are assigned only on success, so after an error usedSize keeps the
		/// caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
	    
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 means the current version, and a cutVer above CURRVERSION is lowered to it.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			int lenhead_pos = 0;
			int lentail_pos = 0;
			
			int src_len = 0;

			// TDR_TYPE_STRING
			lenhead_pos = destBuf.getUsedSize();
			// Four bytes are reserved at lenhead_pos for the string length, which is not known
			// until the string is written; the header is filled in afterwards at that saved
			// position.
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			lentail_pos = destBuf.getUsedSize();
			src_len = TdrTypeUtil.cstrlen(szModelID);
			// cstrlen must stay below 93 so the terminator still fits in the 93-byte field: a
			// 92-byte string passes, a 93-byte one fails.
			if (src_len >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szModelID,(int)src_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The terminating zero is written explicitly, so the stored length counts it.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The length covers everything written since the header: for a 3-byte string, if
			// writeCString adds those 3 bytes, the zero makes etLen 4 and 4 is written back at
			// lenhead_pos.
			int etLen = destBuf.getUsedSize() - lentail_pos;
			iRet = destBuf.writeUInt32((uint)etLen, lenhead_pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = destBuf.writeUInt8(bUltraHigh);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = destBuf.writeUInt8(bHigh);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = destBuf.writeUInt8(bMiddle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = destBuf.writeUInt8(bLow);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = destBuf.writeUInt8(bVeryLow);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
	    }
	
	
		
		/// <summary>
		/// Wraps the buffer for reading and sets usedSize from the read buffer whether or not
		/// unpack succeeds, so the caller sees how far the read got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

			// TDR_TYPE_STRING

			uint stLenInfo = 0;

			// Reads the 4-byte length that pack wrote ahead of the string.
			iRet = srcBuf.readUInt32(ref stLenInfo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The length must fit in the unread bytes and in the 93-byte field, and must be at
			// least 1 so that the terminator index stLenInfo - 1 below cannot wrap around as an
			// unsigned value.
			if (stLenInfo > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (stLenInfo > szModelID.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > stLenInfo)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref szModelID,(int)stLenInfo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last byte read must be the zero terminator.
			if (0 != szModelID[stLenInfo - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// cstrlen + 1 must equal the length, which rejects an earlier embedded zero: length 4
			// with bytes A,0,C,0 gives 1 + 1 = 2 and fails, while A,B,C,0 gives 4 and passes.
			int stStrLen = TdrTypeUtil.cstrlen(szModelID) + 1;
			if (stLenInfo != stStrLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// TDR_TYPE_UINT8
			iRet = srcBuf.readUInt8(ref bUltraHigh);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = srcBuf.readUInt8(ref bHigh);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = srcBuf.readUInt8(ref bMiddle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = srcBuf.readUInt8(ref bLow);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = srcBuf.readUInt8(ref bVeryLow);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
	    }
	
		/// <summary>
		/// Same checks and usedSize reporting as the unpack wrapper, feeding load instead.
		/// </summary>
		public 	TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
			
		}

		/// <summary>
		/// Reads the same field order as unpack but with no length header before the string, and
		/// calls disableEndian on the buffer first, a step pack and unpack do not take.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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

			// The limit passed to readCString equals the size of szModelID.
			int max_byte_size = 93;
			// TDR_TYPE_STRING
			iRet = srcBuf.readCString(ref szModelID, max_byte_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = srcBuf.readUInt8(ref bUltraHigh);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = srcBuf.readUInt8(ref bHigh);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = srcBuf.readUInt8(ref bMiddle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = srcBuf.readUInt8(ref bLow);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_UINT8
			iRet = srcBuf.readUInt8(ref bVeryLow);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
	
		/// <summary>
		/// Renders into a fresh TdrVisualBuf and copies its text to buffer even on error, so the
		/// caller gets whatever was printed before the failing field.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
	    
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			{
				// One entry per field in declared order, each labelled with its bracketed name;
				// the byte fields below use the decimal format {0:d}.
				iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szModelID]", szModelID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUltraHigh]", "{0:d}", bUltraHigh);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHigh]", "{0:d}", bHigh);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMiddle]", "{0:d}", bMiddle);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLow]", "{0:d}", bLow);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVeryLow]", "{0:d}", bVeryLow);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
	    }
		
		/// <summary>
		/// Validates the buffer and delegates, so the result is either the invalid-buffer error or
		/// the not-set error below; sizeInfo is never assigned.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
		/// sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
namespace RESINFO
{
	/// <summary>
	/// Record of three 32-bit integers, iID, iStart and iEnd, written back to back in that order as
	/// 12 bytes with no length header or string framing.
	/// </summary>
	public class AndroidTest1Server : tsf4g_csharp_interface
	{
		public int iID;
		public int iStart;
		public int iEnd;
	
		public AndroidTest1Server()
		{
		}
		
		/// <summary>
		/// As in AndroidAdaptCfgData, both versions are 1, so every cutVer is clamped to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		/// <summary>
		/// Same wrapper rules as the other record: buffer and usedSize change only when pack
		/// succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
	    
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

			// TDR_TYPE_INT
			iRet = destBuf.writeInt32(iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_INT
			iRet = destBuf.writeInt32(iStart);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_INT
			iRet = destBuf.writeInt32(iEnd);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
	    }
	
	
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Reads iID, iStart and iEnd in the order pack wrote them; a failure on a later field
		/// leaves the earlier ones already overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

			// TDR_TYPE_INT
			iRet = srcBuf.readInt32(ref iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_INT
			iRet = srcBuf.readInt32(ref iStart);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_INT
			iRet = srcBuf.readInt32(ref iEnd);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
	    }
	
		public 	TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
			
		}

		/// <summary>
		/// Differs from unpack only in calling disableEndian before the same three reads.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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

			// TDR_TYPE_INT
			iRet = srcBuf.readInt32(ref iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_INT
			iRet = srcBuf.readInt32(ref iStart);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// TDR_TYPE_INT
			iRet = srcBuf.readInt32(ref iEnd);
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
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
	    
		/// <summary>
		/// Prints the three integers in declared order in decimal, stopping at the first print
		/// error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStart]", "{0:d}", iStart);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnd]", "{0:d}", iEnd);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			return iRet;
	    }
		
		/// <summary>
		/// Checks the buffer, then always ends with the not-set error from the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns the not-set error; sizeInfo is left as passed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
