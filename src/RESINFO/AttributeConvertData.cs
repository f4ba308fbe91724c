/*
 * Serializes a record of one zero-terminated byte string and four floats to and from TDR byte
 * buffers. The byte-array overloads of pack, unpack and load wrap the caller's array in a
 * TdrWriteBuf or TdrReadBuf, then hand off to the buffer overloads. pack writes the string as a
 * 4-byte length prefix, then its bytes and a terminating zero, then the four floats in declaration
 * order. unpack reads that same layout back and checks the prefix against the string's real
 * length. load reads a different layout: a fixed 93-byte string field with no prefix, with endian
 * conversion disabled.
 */
namespace RESINFO
{
	public class AttributeConvertData: tsf4g_csharp_interface 
	{
		/// <summary>
		/// Holds a zero-terminated string in the 93-byte array the constructor allocates. pack
		/// rejects content of 93 or more bytes, so the terminator always fits.
		/// </summary>
		public 		byte[]		szAttribute;
		public 		float		fStrValue;
		public 		float		fDexValue;
		public 		float		fWitValue;
		public 		float		fMainValue;
		public		AttributeConvertData()
		{
			szAttribute= new byte[93];
		}
		/// <summary>
		/// Each pack, unpack and load clamps a cutVer of 0, or one above CURRVERSION, to
		/// CURRVERSION. With both constants at 1, every cutVer ends as 1, so the CUTVER_TOO_SMALL
		/// branch cannot currently be reached.
		/// </summary>
		public		static readonly uint BASEVERSION = (uint)1;
		public		static readonly uint CURRVERSION = (uint)1;
		/// <summary>
		/// Leaves every field as it is and always reports no error.
		/// </summary>
		public		tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;		
			return ret;
		}
		public		tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array.
			if(buffer==null || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			// buffer and usedSize are written back only on success; after a failure the caller's
			// usedSize keeps its old value.
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR==ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
		
			return ret;
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType	pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}	
			if(BASEVERSION>cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			// Reserves 4 bytes for the string's length prefix, which cannot be known until the
			// string has been written. savedUsedSize records where those 4 bytes begin so the
			// prefix can be patched in later.
			int savedUsedSize = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			int startUsedSize=destBuf.getUsedSize();
			int szAttributeLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAttribute);
			if(szAttributeLen>=93)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// Writes only the string's content bytes; the zero written next supplies the
			// terminator that unpack requires.
			ret = destBuf.writeCString(szAttribute, (int)szAttributeLen);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			// The prefix counts the content bytes plus the terminator. For "abc", cstrlen is 3, so
			// 4 bytes are written and the prefix becomes 4.
			int totalUsedLen = destBuf.getUsedSize()-startUsedSize;
			ret = destBuf.writeUInt32((uint)totalUsedLen, savedUsedSize);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			// The floats follow the patched prefix and string, so the prefix never covers them.
			ret = destBuf.writeFloat(fStrValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = destBuf.writeFloat(fDexValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = destBuf.writeFloat(fWitValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = destBuf.writeFloat(fMainValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			return ret; 
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer==null || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, so it shows how far reading got.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}	
			if(BASEVERSION>cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			uint totalCount=0;
			ret = srcBuf.readUInt32(ref totalCount);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			// The prefix must fit in the bytes still unread, must not exceed the 93-byte array,
			// and must be at least 1 to hold the terminator.
			if(totalCount>srcBuf.getLeftSize())
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if(totalCount>szAttribute.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}	
			if(1>totalCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szAttribute, (int)totalCount);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			// The string must end at the prefix's last byte, and must contain no earlier zero. For
			// example, a prefix of 4 with bytes "ab\0\0" gives cstrlen 2 and iLen 3, which does
			// not equal 4, so the result is STR_LEN_CONFLICT.
			if(szAttribute[totalCount-1]!=(byte)0)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iLen = (int)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szAttribute)+1;
			if(iLen!=(int)totalCount)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		
			ret = srcBuf.readFloat(ref fStrValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = srcBuf.readFloat(ref fDexValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = srcBuf.readFloat(ref fWitValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = srcBuf.readFloat(ref fMainValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			return ret; 
		}
		public		tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer==null || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian conversion is disabled before any read, so the floats that follow are read
			// without it.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}	
			if(BASEVERSION>cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			// Reads exactly 93 bytes with no length prefix and no terminator check. This differs
			// from the layout that pack writes.
			int szAttributeLen = 93;
			ret = srcBuf.readCString(ref szAttribute, (int)szAttributeLen);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = srcBuf.readFloat(ref fStrValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = srcBuf.readFloat(ref fDexValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = srcBuf.readFloat(ref fWitValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = srcBuf.readFloat(ref fMainValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			return ret; 
		}
		public		tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{
			// The collected text is copied out even when printing a field fails, so the caller may
			// get partial output.
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) 
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
			// Prints one labelled entry per field in declaration order; the floats use the "{0:g}"
			// general format.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szAttribute]", szAttribute);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStrValue]","{0:g}",fStrValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDexValue]","{0:g}",fDexValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fWitValue]","{0:g}",fWitValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
		
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMainValue]","{0:g}",fMainValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=ret)
			{
				return ret;
			}
			return ret; 
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0==(buffer.GetLength(0)) || (size>buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			// Wraps the array and hands off to the buffer overload, so the result is always the
			// same error.
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
		
			return ret;
		}
	
		public		tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
		
			// Always returns HAVE_NOT_SET_SIZEINFO without touching sizeInfo or reading from
			// srcBuf.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
	
	};


}
