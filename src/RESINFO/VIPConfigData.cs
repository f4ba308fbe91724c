/*
 * Converts one record to and from TDR buffers: an integer mode id, a zero-terminated condition
 * text, sixteen Int32 values iVIP0 to iVIP15, and a zero-terminated condition icon. pack writes
 * the fields in that order, each string as a 4-byte length followed by its bytes and a 0. unpack
 * reads the same order and checks each string length against the bytes left and the 93-byte
 * arrays. load reads both strings as fixed 93-byte spans after switching off endian handling. The
 * byte[] overloads check the array and forward to the buffer overloads, which stop at the first
 * failing step.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
	public class VIPConfigData : tsf4g_csharp_interface
	{
		public int iVIPModeID;
		/// <summary>
		/// 93-byte zero-terminated string, written between iVIPModeID and iVIP0. Like
		/// szConditionIcon, it can hold at most 92 bytes before its terminator when packed.
		/// </summary>
		public byte[] szConditionText;
		/// <summary>
		/// iVIP0 through iVIP15 are sixteen Int32 fields that are always packed, unpacked, loaded
		/// and printed as a contiguous run in ascending order, 64 bytes in all.
		/// </summary>
		public int iVIP0;
		public int iVIP1;
		public int iVIP2;
		public int iVIP3;
		public int iVIP4;
		public int iVIP5;
		public int iVIP6;
		public int iVIP7;
		public int iVIP8;
		public int iVIP9;
		public int iVIP10;
		public int iVIP11;
		public int iVIP12;
		public int iVIP13;
		public int iVIP14;
		public int iVIP15;
		/// <summary>
		/// Second 93-byte zero-terminated string, always the last field in every layout.
		/// </summary>
		public byte[] szConditionIcon;
		public VIPConfigData()
		{
			// Both string arrays are sized here and never reallocated; unpack and load write into
			// them in place, and unpack's length checks use their length.
			szConditionText = new byte[93];
			szConditionIcon = new byte[93];
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every cutVer is normalized to 1 and no field
		/// depends on the version.
		/// </summary>
		public static readonly uint BASEVERSION = 1;

		//当前使用版本号
		public static readonly uint CURRVERSION = 1;

		//构造函数
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// iVIPModeID starts at 1 and each iVIP value at 0. Both strings are left as they are.
			iVIPModeID = 1;			//初始化为1
			iVIP0 = 0;			//初始化为0
			iVIP1 = 0;			//初始化为0
			iVIP2 = 0;			//初始化为0
			iVIP3 = 0;			//初始化为0
			iVIP4 = 0;			//初始化为0
			iVIP5 = 0;			//初始化为0
			iVIP6 = 0;			//初始化为0
			iVIP7 = 0;			//初始化为0
			iVIP8 = 0;			//初始化为0
			iVIP9 = 0;			//初始化为0
			iVIP10 = 0;			//初始化为0
			iVIP11 = 0;			//初始化为0
			iVIP12 = 0;			//初始化为0
			iVIP13 = 0;			//初始化为0
			iVIP14 = 0;			//初始化为0
			iVIP15 = 0;			//初始化为0

			return iRet;
		}

		//将本机数据按照CutVer版本打包到一段网络传输或外存介质中，便于通讯和持久化
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size above the array length, is refused before any
			// buffer is built.
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize change only on success; on any error the caller's variables keep
			// their old values.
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

			// A cutVer of 0 or above CURRVERSION falls back to CURRVERSION.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iVIPModeID);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The text's byte count is unknown until it is written, so a 4-byte slot is reserved
			// here and patched by writeUInt32 at szConditionTextSizePos once the bytes and
			// terminator are in.
			int szConditionTextSizePos = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szConditionTextPos = destBuf.getUsedSize();
			int szConditionTextCount = TdrTypeUtil.cstrlen(szConditionText);
			// 93 or more bytes before the first 0 would leave no room for the terminator in a
			// 93-byte array, so the string is rejected.
			if (szConditionTextCount >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szConditionText, szConditionTextCount);				//string
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

    		// The 0 is written separately and counts in the stored length. For "x" the count is 1,
    		// so the stored length is 2.
    		iRet = destBuf.writeUInt8(0);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
			// Stored length = bytes written since szConditionTextPos, that is, the string bytes
			// plus the terminator, not counting the 4-byte slot itself.
			uint szConditionTextSize = (uint)(destBuf.getUsedSize() - szConditionTextPos);
			iRet = destBuf.writeUInt32(szConditionTextSize, szConditionTextSizePos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The sixteen iVIP values follow the text in ascending order. unpack and load must
			// read them in the same order, so reordering here would shift every later field.
			iRet = destBuf.writeInt32(iVIP0);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP1);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP2);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP3);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP4);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP5);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP6);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP7);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP8);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP9);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP10);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP11);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP12);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP13);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP14);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iVIP15);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The icon uses the same reserve-then-patch scheme as the text, with its own slot
			// position.
			int szConditionIconSizePos = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szConditionIconPos = destBuf.getUsedSize();
			int szConditionIconCount = TdrTypeUtil.cstrlen(szConditionIcon);
			// Same 92-byte limit as the text, since szConditionIcon is also 93 bytes.
			if (szConditionIconCount >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szConditionIcon, szConditionIconCount);				//string
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

    		iRet = destBuf.writeUInt8(0);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
			// For an empty icon the count is 0 and only the terminator is written, so the stored
			// length is 1. With text "x" as well, the record is 4 + (4+2) + 64 + (4+1) = 79 bytes.
			uint szConditionIconSize = (uint)(destBuf.getUsedSize() - szConditionIconPos);
			iRet = destBuf.writeUInt32(szConditionIconSize, szConditionIconSizePos);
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

			// Reads follow pack's write order exactly: mode id, text length and bytes, the sixteen
			// ints, then icon length and bytes.
			iRet = srcBuf.readInt32(ref iVIPModeID);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint szConditionTextSize = 0;
    		iRet = srcBuf.readUInt32(ref szConditionTextSize);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		// The stored length must fit in the bytes left, must not exceed the 93-byte array, and
    		// must be at least 1 to hold the terminator.
    		if (szConditionTextSize > srcBuf.getLeftSize())
    		{
    			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    		}
    		if ((int)szConditionTextSize > szConditionText.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    		}
    		if (1 > szConditionTextSize)
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    		}
    		// szConditionText is overwritten before the terminator checks below, so a failure past
    		// this point leaves new bytes in the array.
    		iRet = srcBuf.readCString(ref szConditionText, (int)szConditionTextSize);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		// The last byte read must be 0. The cstrlen check then requires it to be the first 0:
    		// a stored length of 3 with bytes 'a', 0, 0 gives cstrlen 1, plus 1 is 2, not 3, so it
    		// is a conflict.
    		if (0 != szConditionText[(int)szConditionTextSize-1])
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    		}
    		int iTdrStrLen_szConditionText = (int)(TdrTypeUtil.cstrlen(szConditionText) + 1);
    		if (szConditionTextSize != iTdrStrLen_szConditionText)
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    		}

			// Fields read before a later failure keep their new values, so the object can be left
			// partly updated.
			iRet = srcBuf.readInt32(ref iVIP0);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP1);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP2);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP3);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP4);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP5);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP6);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP7);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP8);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP9);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP10);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP11);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP12);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP13);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP14);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP15);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The icon is checked exactly like the text: bytes left, array length, minimum of 1,
			// trailing 0, and no earlier 0.
			uint szConditionIconSize = 0;
    		iRet = srcBuf.readUInt32(ref szConditionIconSize);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		if (szConditionIconSize > srcBuf.getLeftSize())
    		{
    			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    		}
    		if ((int)szConditionIconSize > szConditionIcon.GetLength(0))
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    		}
    		if (1 > szConditionIconSize)
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    		}
    		iRet = srcBuf.readCString(ref szConditionIcon, (int)szConditionIconSize);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
    		// For a stored length of 1, the index here is 0 and the byte must be the terminator,
    		// which is the encoding of an empty icon.
    		if (0 != szConditionIcon[(int)szConditionIconSize-1])
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    		}
    		int iTdrStrLen_szConditionIcon = (int)(TdrTypeUtil.cstrlen(szConditionIcon) + 1);
    		if (szConditionIconSize != iTdrStrLen_szConditionIcon)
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
			// Unlike unpack, load switches off endian handling on srcBuf first and expects no
			// length prefixes before the strings.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				

			iRet = srcBuf.readInt32(ref iVIPModeID);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The text is read as a fixed 93-byte span the size of szConditionText, not as a
			// length-prefixed value.
			int szConditionTextSize = 93;
			iRet = srcBuf.readCString(ref szConditionText, szConditionTextSize);				//string
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The sixteen ints follow the text in the same ascending order as in pack and unpack.
			iRet = srcBuf.readInt32(ref iVIP0);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP1);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP2);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP3);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP4);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP5);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP6);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP7);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP8);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP9);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP10);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP11);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP12);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP13);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP14);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iVIP15);				//i32
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The icon is also read as a fixed 93-byte span, so load expects 4 + 93 + 64 + 93 =
			// 254 bytes per record.
			int szConditionIconSize = 93;
			iRet = srcBuf.readCString(ref szConditionIcon, szConditionIconSize);				//string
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

			// Fields are printed in the same order as they are packed, each labelled with its
			// field name in brackets, with integers formatted as decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIPModeID]", "{0:d}", iVIPModeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szConditionText]", szConditionText);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP0]", "{0:d}", iVIP0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP1]", "{0:d}", iVIP1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP2]", "{0:d}", iVIP2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP3]", "{0:d}", iVIP3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP4]", "{0:d}", iVIP4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP5]", "{0:d}", iVIP5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP6]", "{0:d}", iVIP6);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP7]", "{0:d}", iVIP7);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP8]", "{0:d}", iVIP8);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP9]", "{0:d}", iVIP9);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP10]", "{0:d}", iVIP10);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP11]", "{0:d}", iVIP11);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP12]", "{0:d}", iVIP12);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP13]", "{0:d}", iVIP13);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP14]", "{0:d}", iVIP14);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVIP15]", "{0:d}", iVIP15);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The icon is printed last. An error from any earlier field returns before this point.
			iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szConditionIcon]", szConditionIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		// 直接从缓冲区获取信息
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Same array check as pack and unpack; the buffer overload it forwards to never reads
			// the data.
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
