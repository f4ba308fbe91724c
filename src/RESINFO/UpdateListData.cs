/*
 * Converts one record, made of an integer id, an integer version and a zero-terminated byte string
 * of up to 93 bytes, to and from TDR buffers. pack writes the two Int32 values, then the string as
 * a 4-byte length followed by its bytes and a 0. unpack reads that layout back and checks the
 * length. load reads the string as a fixed 93-byte span instead, after switching off endian
 * handling. Each byte[] overload checks the array, wraps it in a TdrReadBuf or TdrWriteBuf and
 * passes it to the buffer overload, which stops at the first failing step and returns that step's
 * error code.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class UpdateListData : tsf4g_csharp_interface
	{
		public int iID;
		public int iVersion;
		/// <summary>
		/// Fixed 93-byte array holding a zero-terminated string. pack accepts at most 92 bytes
		/// before the first 0, so the terminator still fits, and unpack refuses any stored length
		/// above the array size.
		/// </summary>
		public byte[] szURL;
		public UpdateListData()
		{
			szURL = new byte[93];
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every cutVer passed to pack, unpack or load
		/// is normalized to 1 and the too-small check never fires.
		/// </summary>
		public static readonly uint BASEVERSION = 1;

		//当前使用版本号
		public static readonly uint CURRVERSION = 1;

		//构造函数
		public TdrError.ErrorType construct()
		{
			// No field is set here, since the constructor already allocated szURL; this only
			// reports success.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		//将本机数据按照CutVer版本打包到一段网络传输或外存介质中，便于通讯和持久化
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is refused before any buffer
			// object is created.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only on success; on any error the caller's variables
			// keep their old values.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		//将本机数据按照CutVer版本打包到一段网络传输或外存介质中，便于通讯和持久化
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so callers can pass 0
			// to get the current layout.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iID);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVersion);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The string's byte count is known only after it is written, so 4 bytes are reserved
			// here and filled in afterwards by writeUInt32 at szURLSizePos.
			int szURLSizePos = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szURLPos = destBuf.getUsedSize();
			int szURLCount = TdrTypeUtil.cstrlen(szURL);
			if (szURLCount >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szURL, szURLCount);				//string
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

    		// The terminator is written explicitly and counts toward the stored length. For szURL
    		// holding "abc", 3 bytes plus this 0 give szURLSize 4, and the whole record is 4 + 4 +
    		// 4 + 4 = 16 bytes.
    		iRet = destBuf.writeUInt8(0);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
			uint szURLSize = (uint)(destBuf.getUsedSize() - szURLPos);
			iRet = destBuf.writeUInt32(szURLSize, szURLSizePos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}

		//从内存或网络接收的数据包中按照CutVer版本解包得到一套本机数据格式数据
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set from the read buffer even when unpack fails.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		//从内存或网络接收的数据包中按照CutVer版本解包得到一套本机数据格式数据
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

			iRet = srcBuf.readInt32(ref iID);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVersion);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint szURLSize = 0;
    		iRet = srcBuf.readUInt32(ref szURLSize);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		// The stored length must fit in the bytes left, must not exceed the 93-byte array, and
    		// must be at least 1 to hold the terminator. Each case returns its own error code.
    		if ((long)szURLSize > srcBuf.getLeftSize())
    		{
    			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    		}
    		if ((long)szURLSize > szURL.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    		}
    		if (1 > szURLSize)
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    		}
    		iRet = srcBuf.readCString(ref szURL, (int)szURLSize);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		// The last byte read must be 0, and it must be the first 0. A stored length of 4 with
    		// bytes 'a', 'b', 0, 0 gives cstrlen 2, plus 1 is 3, not 4, so it is a conflict.
    		// Fields read before a failure keep their new values.
    		if (0 != szURL[(int)szURLSize-1])
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    		}
    		int iTdrStrLen_szURL = (int)(TdrTypeUtil.cstrlen(szURL) + 1);
    		if (szURLSize != iTdrStrLen_szURL)
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    		}

			return iRet;
		}

		//从文件或其他存储介质加载内存数据
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//从文件或其他存储介质加载内存数据
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load switches off endian handling on srcBuf first and reads no length
			// prefix for the string.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				

			iRet = srcBuf.readInt32(ref iID);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVersion);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The string is read as a fixed 93-byte span the size of szURL, not as a
			// length-prefixed value.
			int szURLSize = 93;
			iRet = srcBuf.readCString(ref szURL, szURLSize);				//string
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is taken from destBuf even when visualize failed partway, so it may hold
			// only the fields printed before the error.
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVersion]", "{0:d}", iVersion);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szURL]", szURL);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		// 直接从缓冲区获取信息
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		// 直接从缓冲区获取信息
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Reads nothing and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any buffer, leaving
			// sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
