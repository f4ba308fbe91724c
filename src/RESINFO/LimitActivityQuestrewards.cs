/*
 * Holds one record of integers plus a fixed 93-byte description, and converts it to and from byte
 * buffers and readable text through the tdr library buffers. The pack and unpack methods share one
 * layout: three ints, a 4-byte length prefix, the zero-terminated description, then iPara and five
 * reward triples. The load methods read a different layout with no length prefix, and they switch
 * off endian handling first, so they cannot read what pack writes. Each byte-array overload checks
 * the buffer, wraps it in a library buffer and hands it to its buffer overload, which does the
 * work and stops at the first error. The visualize methods write each field as a labelled line in
 * the same field order.
 */
namespace RESINFO
{
	using tsf4g_tdr_csharp;
	
	public class LimitActivityQuestrewards : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the description storage at its full 93 bytes; unpack rejects a length prefix
		/// larger than this array, so replacing it with a shorter array lowers the limit on
		/// accepted input.
		/// </summary>
		public  LimitActivityQuestrewards()
		{
			szDescription = new byte[93];
		}
		
		/// <summary>
		/// Both version numbers are 1, so the version clamping in pack, unpack and load turns every
		/// cutVer into 1 and the too-small branch is not reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public  int iModeID;
		public  int iStepID;
		public  int iCondition;
		/// <summary>
		/// Holds a zero-terminated byte string; only the bytes before the first zero are packed,
		/// and the array length caps what unpack accepts.
		/// </summary>
		public  byte [] szDescription;
		public  int iPara;
		/// <summary>
		/// Five reward groups follow, each made of a type, an ID and a count, and every method
		/// handles them in the order group 1 to group 5.
		/// </summary>
		public  int iRewardStuffType1;
		public  int iRewardStuffID1;
		public  int iRewardNum1;
		public  int iRewardStuffType2;
		public  int iRewardStuffID2;
		public  int iRewardNum2;
		public  int iRewardStuffType3;
		public  int iRewardStuffID3;
		public  int iRewardNum3;
		public  int iRewardStuffType4;
		public  int iRewardStuffID4;
		public  int iRewardNum4;
		public  int iRewardStuffType5;
		public  int iRewardStuffID5;
		public  int iRewardNum5;
		
		/// <summary>
		/// Leaves every field as it is and reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before any write. The
		/// ref buffer and usedSize change only on success, so on failure the caller's usedSize
		/// keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Takes the array back from the write buffer, so the caller holds whatever array
				// destBuf ended up using.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Writes the fields in their wire order and returns the first error from the buffer, so
		/// after a failure destBuf may hold a partly written record. For a description of "abc" the
		/// record takes 12 + 4 + 4 + 4 + 60 = 84 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or anything above CURRVERSION means the current version; with
			// CURRVERSION at 1 this makes cutVer 1.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			
			
			
			iRet = destBuf.writeInt32(iModeID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iStepID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iCondition);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Remembers where the 4-byte length prefix goes; reserve skips those bytes so the
			// string can be written first and its length filled in afterwards.
			int iBegin1 = destBuf.getUsedSize();
			
			iRet = destBuf.reserve(4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			int iBegin2 = destBuf.getUsedSize();
			
			
			{
				// Counts the bytes before the first zero. A count of 93 or more would leave no
				// room in the 93-byte field for the terminator, so at most 92 bytes of text are
				// packed.
				int iCount = TdrTypeUtil.cstrlen(szDescription);
				if (iCount >= 93)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				iRet = destBuf.writeCString(szDescription, iCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// Writes the terminator explicitly, because writeCString is given only iCount
				// bytes.
				iRet = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			// Length of the string plus its terminator, e.g. "abc" gives 4; this value goes into
			// the reserved slot at iBegin1 without moving the write position.
			int iLength2 = destBuf.getUsedSize() - iBegin2;
			
			iRet = destBuf.writeUInt32((uint)iLength2, iBegin1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iPara);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardStuffType1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardStuffID1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardNum1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardStuffType2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardStuffID2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardNum2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardStuffType3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardStuffID3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardNum3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardStuffType4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardStuffID4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardNum4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardStuffType5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardStuffID5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iRewardNum5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before any read.
		/// usedSize is set after both success and failure, so on an error it shows how far reading
		/// got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Reads the fields in the same order pack writes them, straight into this object. A
		/// failure partway leaves the earlier fields already overwritten and the later ones
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			
			
			
			iRet = srcBuf.readInt32(ref this.iModeID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iStepID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iCondition);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint iLength1 = 0;
			
			iRet = srcBuf.readUInt32(ref iLength1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Checks the declared string length against the bytes still unread before anything is
			// copied into szDescription.
			if (iLength1 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			
			{
				// Caps the length at the description array size, 93 bytes with the constructor's
				// array. The lower bound of 1 is needed because even an empty string carries its
				// terminator.
				if (iLength1 > this.szDescription.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
				if (iLength1 < 1)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				
				iRet = srcBuf.readCString(ref this.szDescription, (int)iLength1);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// The last byte read must be the terminator.
				if (this.szDescription[iLength1 - 1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
				// Requires the first zero to be that last byte, so the string has no zero inside
				// it. With a length of 4, "abc" plus a zero passes (3 + 1 = 4), but "a", zero,
				// "c", zero gives 1 + 1 = 2 and fails.
				int iStrLen = TdrTypeUtil.cstrlen(this.szDescription) + 1; 
				if (iLength1 != iStrLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			
			iRet = srcBuf.readInt32(ref this.iPara);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffType1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffID1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardNum1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffType2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffID2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardNum2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffType3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffID3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardNum3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffType4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffID4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardNum4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffType5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffID5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardNum5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Applies the same buffer checks as unpack and sets usedSize whatever the result.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
			
		}
		/// <summary>
		/// Reads a layout that differs from pack's: no 4-byte length prefix comes before the
		/// description. Like unpack, it fills this object field by field and stops at the first
		/// error.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off endian handling on the caller's read buffer before any read, and this
			// method does not turn it back on, so later reads through the same srcBuf keep this
			// setting.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			
			
			
			iRet = srcBuf.readInt32(ref this.iModeID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iStepID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iCondition);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			{
				
				// The description is read with its 93-byte field size as the maximum. This block
				// has none of unpack's checks on the terminator or on the string's length.
				int iMaxSize1 = 93;
				
				iRet = srcBuf.readCString(ref this.szDescription, iMaxSize1);
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				
			}
			
			iRet = srcBuf.readInt32(ref this.iPara);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffType1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffID1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardNum1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffType2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffID2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardNum2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffType3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffID3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardNum3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffType4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffID4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardNum4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffType5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardStuffID5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iRewardNum5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Builds the text in a fresh visual buffer and copies it out even when an error occurs, so
		/// the caller may get partial text.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		/// <summary>
		/// Appends one labelled line per field in the pack order and returns the first error from
		/// the print helpers. Integers use the "{0:d}" decimal format.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iModeID]", 
				"{0:d}", 
				this.iModeID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iStepID]", 
				"{0:d}", 
				this.iStepID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iCondition]", 
				"{0:d}", 
				this.iCondition);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// The description is printed with the string helper rather than as a number, so its
			// bytes are shown as text.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, 
				"[szDescription]",
				this.szDescription);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iPara]", 
				"{0:d}", 
				this.iPara);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardStuffType1]", 
				"{0:d}", 
				this.iRewardStuffType1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardStuffID1]", 
				"{0:d}", 
				this.iRewardStuffID1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardNum1]", 
				"{0:d}", 
				this.iRewardNum1);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardStuffType2]", 
				"{0:d}", 
				this.iRewardStuffType2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardStuffID2]", 
				"{0:d}", 
				this.iRewardStuffID2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardNum2]", 
				"{0:d}", 
				this.iRewardNum2);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardStuffType3]", 
				"{0:d}", 
				this.iRewardStuffType3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardStuffID3]", 
				"{0:d}", 
				this.iRewardStuffID3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardNum3]", 
				"{0:d}", 
				this.iRewardNum3);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardStuffType4]", 
				"{0:d}", 
				this.iRewardStuffType4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardStuffID4]", 
				"{0:d}", 
				this.iRewardStuffID4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardNum4]", 
				"{0:d}", 
				this.iRewardNum4);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardStuffType5]", 
				"{0:d}", 
				this.iRewardStuffType5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardStuffID5]", 
				"{0:d}", 
				this.iRewardStuffID5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
				"[iRewardNum5]", 
				"{0:d}", 
				this.iRewardNum5);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			
			return iRet;
		}
		
		/// <summary>
		/// Wraps the array in a read buffer after checking its length against size. The result
		/// always comes from the buffer overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0
				|| size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing sizeInfo, so
		/// callers get no size from this type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
