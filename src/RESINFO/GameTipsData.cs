/*
 * Holds a record of four int fields and a zero-terminated byte string, with the same pack, unpack,
 * load, visualize and getSizeInfo methods as the other records. pack writes the four ints, then a
 * 4-byte length placeholder, then the string bytes and a zero, and finally patches the placeholder
 * with the number of bytes written after it. unpack reads that length and checks it against the
 * remaining input, the 93-byte capacity and the terminator before accepting the text. load uses
 * another layout for the string, a fixed 93-byte block with no length prefix, so data written by
 * pack is read back with unpack.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
	public class GameTipsData: tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iModeID;
		public int iType;
		public int iUnlockLv;
		public int iPriority;
		/// <summary>
		/// Capacity is fixed at 93 bytes by the constructor: pack allows at most 92 characters so
		/// the terminating zero fits, unpack rejects a length above the array size, and load always
		/// reads 93 bytes into it.
		/// </summary>
		public byte[] szContent;
		
		/// <summary>
		/// A new byte array is zero-filled, so every instance starts with an empty string;
		/// construct neither reallocates nor clears it.
		/// </summary>
		public GameTipsData()
		{
			szContent = new byte[93];
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size) > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
		
			return iRet;
		}
		
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || GameTipsData.CURRVERSION < cutVer)
			{
				cutVer = GameTipsData.CURRVERSION;
			}
		
			if (GameTipsData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			
			iRet = destBuf.writeInt32(this.iModeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iUnlockLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is known only after the string is written, so its offset is saved and 4
			// bytes are reserved first, to be filled in at the end.
			int backSzContent = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Offset just past the placeholder; the count covers only bytes written from here on,
			// not the placeholder itself.
			int refSzContentSize = destBuf.getUsedSize();

			int len;

			// cstrlen measures the content up to its terminator; a length of 93 would leave no
			// room for the zero inside the array, so 92 is the limit.
			len = TdrTypeUtil.cstrlen(this.szContent);
			if (len >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString((this.szContent), (int)len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The zero is written separately because only len bytes of szContent go to
			// writeCString, and unpack requires the last counted byte to be 0.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			// Bytes written after the placeholder; for content "abc" this is the characters plus
			// the zero, the value unpack compares with cstrlen + 1 = 4.
			uint szContent_count = (uint)(destBuf.getUsedSize() - refSzContentSize);
			// Writes at the saved offset backSzContent rather than at the current end, filling the
			// reserved slot.
			iRet = destBuf.writeUInt32(szContent_count, backSzContent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
		
			return iRet;
		}
		
		
		
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size) > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set from the read buffer whether or not unpack succeeds.
			usedSize = srcBuf.getUsedSize();
		
			return iRet;
		}
		
		
		
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || GameTipsData.CURRVERSION < cutVer)
			{
				cutVer = GameTipsData.CURRVERSION;
			}
		
			if (GameTipsData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			
		
			
			iRet = srcBuf.readInt32(ref this.iModeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iUnlockLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			// The count that pack wrote, covering the characters and their terminating zero.
			uint szContent_validcount = 0;
			iRet = srcBuf.readUInt32(ref szContent_validcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Checked in this order: enough input left, fits the 93-byte array, at least one byte
			// for the terminator; a count of 0 is rejected because a valid string always carries
			// its zero.
			if (szContent_validcount > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szContent_validcount > this.szContent.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (szContent_validcount < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
				
			iRet = srcBuf.readCString(ref this.szContent, (int)szContent_validcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The byte at index count - 1 must be zero; count is at least 1 here, so the index is
			// in range.
			if (this.szContent[szContent_validcount - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int szContent_len;

			// A zero earlier in the counted bytes also fails: "abc" plus zero with count 4 gives
			// cstrlen + 1 = 4 and passes, while "a", zero, "c", zero with count 4 gives 2 and
			// fails.
			szContent_len = TdrTypeUtil.cstrlen(this.szContent) + 1;

			if (szContent_validcount != szContent_len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		
			return iRet;
		}
		
		
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || (size) > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
		
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || GameTipsData.CURRVERSION < cutVer)
			{
				cutVer = GameTipsData.CURRVERSION;
			}
		
			if (GameTipsData.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			
		
			
			iRet = srcBuf.readInt32(ref this.iModeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iUnlockLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// No length prefix here: load reads a fixed 93 bytes into szContent and does none of
			// unpack's length or terminator checks.
			int szContent_len;
		
			szContent_len = 93;
		
			iRet = srcBuf.readCString(ref this.szContent, (int)szContent_len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		
			return iRet;
		}
		
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModeID]", "{0:d}", this.iModeID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", this.iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockLv]", "{0:d}", this.iUnlockLv);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPriority]", "{0:d}", this.iPriority);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// The byte array goes through printString, unlike the int fields.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", this.szContent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			return iRet;
		}
		
		
		/// <summary>
		/// The result is either this validation error or the code from the overload below, and
		/// sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || (size) > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
			
		}
		
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
