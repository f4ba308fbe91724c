/*
 * Maps one record to and from a TDR byte buffer and prints it as text. The record holds two
 * leading integers, a 93-byte C string szDesc, and nineteen more integers. Each operation has an
 * outer overload that checks a raw byte array and wraps it, and an inner overload that works field
 * by field and stops at the first error. pack and unpack share a layout in which szDesc is a
 * 4-byte length followed by the string and its terminating zero. load uses a different layout:
 * szDesc is always a fixed 93-byte block with no length, so pack output is meant for unpack, not
 * load. getSizeInfo does not read anything.
 */
using tsf4g_tdr_csharp;
using driver;

namespace RESINFO
{
public class ExchangeActivity: tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public int iGroupID;
	public int iID;
	/// <summary>
	/// Fixed 93-byte storage allocated by the constructor. pack stops the string at its first zero
	/// byte. unpack and load overwrite this array in place.
	/// </summary>
	public byte[] szDesc;
	public int iExchangeTime;
	/// <summary>
	/// The stuff fields and the exchanged-stuff fields each form three groups of type, ID and
	/// number. They are serialized and printed in declaration order.
	/// </summary>
	public int iStuffType1;
	public int iStuffID1;
	public int iStuffNum1;
	public int iStuffType2;
	public int iStuffID2;
	public int iStuffNum2;
	public int iStuffType3;
	public int iStuffID3;
	public int iStuffNum3;
	public int iExchangedStuffType1;
	public int iExchangedStuffID1;
	public int iExchangedStuffNum1;
	public int iExchangedStuffType2;
	public int iExchangedStuffID2;
	public int iExchangedStuffNum2;
	public int iExchangedStuffType3;
	public int iExchangedStuffID3;
	public int iExchangedStuffNum3;

	/// <summary>
	/// The 93-byte size must match the limits used in pack and unpack and the fixed read length
	/// used in load.
	/// </summary>
	public ExchangeActivity()
	{
		szDesc = new byte[93];

	}
	public  TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;

	}


	/// <summary>
	/// The buffer must be non-null and non-empty, and size must not exceed its length. buffer and
	/// usedSize are updated only when packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or one above CURRVERSION becomes CURRVERSION. With both constants at 1,
		// every call ends at version 1 and the BASEVERSION test does not trigger.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		
		iRet = destBuf.writeInt32(iGroupID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		{
			// Records where the 4-byte length prefix will go. The prefix is filled in only after
			// the string is written, because its value depends on how many bytes were written.
			int stringUsedSize = destBuf.getUsedSize();

			// Skips 4 bytes for the prefix, so stringBeginSize below marks the first byte of
			// string data.
			iRet = destBuf.reserve(4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int stringBeginSize = destBuf.getUsedSize();
			
			// cstrSize counts bytes up to the first zero in szDesc, so any bytes after that zero
			// are never written.
			int cstrSize = TdrTypeUtil.cstrlen(szDesc);

			// At most 92 bytes are allowed, so that the string plus its terminator fits the
			// 93-byte array that unpack reads into.
			if (cstrSize >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szDesc, cstrSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Adds the terminating zero byte explicitly, because writeCString is given only
			// cstrSize bytes.
			iRet = destBuf.writeUInt8(0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			uint sizeInfoSzDesc = 0;
			
			// The prefix counts the string bytes plus the terminator. For "abc", cstrSize is 3, 4
			// bytes follow the prefix, and the prefix holds 4, so the field takes 8 bytes in all.
			sizeInfoSzDesc = (uint)(destBuf.getUsedSize() - stringBeginSize);
			
			// Writes the length back into the reserved slot at stringUsedSize instead of at the
			// current end of the buffer.
			iRet = destBuf.writeUInt32(sizeInfoSzDesc, stringUsedSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

		}


		
		// The remaining nineteen Int32 fields follow the string in declaration order. unpack and
		// load read them in this same order.
		iRet = destBuf.writeInt32(iExchangeTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iStuffType1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iStuffID1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iStuffNum1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iStuffType2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iStuffID2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iStuffNum2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iStuffType3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iStuffID3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iStuffNum3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iExchangedStuffType1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iExchangedStuffID1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iExchangedStuffNum1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iExchangedStuffType2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iExchangedStuffID2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iExchangedStuffNum2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iExchangedStuffType3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iExchangedStuffID3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = destBuf.writeInt32(iExchangedStuffNum3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}


	/// <summary>
	/// usedSize is set even on failure, showing how far reading got. Fields read before the error
	/// keep their new values.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}


	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		
		iRet = srcBuf.readInt32(ref iGroupID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		// The first value of the string field is the byte count written by pack, terminator
		// included.
		uint sizeInfoSzDesc = 0;
		
		
		iRet = srcBuf.readUInt32(ref sizeInfoSzDesc);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;

		}

		// Checked first, so a prefix larger than the bytes left fails as a short read. For
		// example, a prefix of 50 with 10 bytes left fails here.
		if (sizeInfoSzDesc > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// A prefix over 93 cannot fit szDesc. For example, 100 with 200 bytes left fails here with
		// TDR_ERR_STR_LEN_TOO_BIG.
		if (sizeInfoSzDesc > szDesc.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		// A length of 0 is rejected because even an empty string needs its terminator. This also
		// keeps the index sizeInfoSzDesc - 1 below from going negative.
		if (1 > sizeInfoSzDesc)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		// Reads exactly the prefixed number of bytes into the start of szDesc. Bytes beyond that
		// count keep their earlier contents.
		iRet = srcBuf.readCString(ref szDesc, (int)sizeInfoSzDesc);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// The last byte read must be the terminator.
		if (szDesc[sizeInfoSzDesc - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// The first zero must be that last byte. For example, with prefix 4, the bytes a b c 0
		// give 3 + 1 = 4 and pass, while a 0 c 0 gives 1 + 1 = 2 and fail with
		// TDR_ERR_STR_LEN_CONFLICT.
		int cstrSize = TdrTypeUtil.cstrlen(szDesc) + 1;

		if (sizeInfoSzDesc != cstrSize)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}


		
		iRet = srcBuf.readInt32(ref iExchangeTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffType1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffID1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffNum1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffType2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffID2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffNum2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffType3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffID3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffNum3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffType1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffID1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffNum1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffType2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffID2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffNum2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffType3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffID3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffNum3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}


	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
	/// <summary>
	/// Differs from unpack in two ways. First, it calls disableEndian on the caller's read buffer,
	/// and that setting stays on after return. Second, it reads szDesc as a fixed block.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
	{
		//closeEndian
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		

		
		iRet = srcBuf.readInt32(ref iGroupID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}



		// Reads a fixed 93 bytes with no length prefix and none of unpack's terminator checks. The
		// full record is therefore 8 + 93 + 76 = 177 bytes.
		int sizeInfoSzDesc = 93;
		
		iRet = srcBuf.readCString(ref szDesc, (int)sizeInfoSzDesc);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		
		iRet = srcBuf.readInt32(ref iExchangeTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffType1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffID1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffNum1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffType2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffID2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffNum2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffType3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffID3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iStuffNum3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffType1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffID1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffNum1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffType2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffID2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffNum2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffType3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffID3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = srcBuf.readInt32(ref iExchangedStuffNum3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}


	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}
	/// <summary>
	/// Emits one line per field in field order and stops at the first error. The string overload
	/// above returns the partial text even in that case.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iGroupID]", "{0:d}", iGroupID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iID]", "{0:d}", iID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		// szDesc goes through printString as a byte string, unlike the integers, which are
		// formatted as decimal with {0:d}.
		iRet = TdrBufUtil.printString(ref  destBuf, indent, separator, "[szDesc]", szDesc);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iExchangeTime]", "{0:d}", iExchangeTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iStuffType1]", "{0:d}", iStuffType1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iStuffID1]", "{0:d}", iStuffID1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iStuffNum1]", "{0:d}", iStuffNum1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iStuffType2]", "{0:d}", iStuffType2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iStuffID2]", "{0:d}", iStuffID2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iStuffNum2]", "{0:d}", iStuffNum2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iStuffType3]", "{0:d}", iStuffType3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iStuffID3]", "{0:d}", iStuffID3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iStuffNum3]", "{0:d}", iStuffNum3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iExchangedStuffType1]", "{0:d}", iExchangedStuffType1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iExchangedStuffID1]", "{0:d}", iExchangedStuffID1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iExchangedStuffNum1]", "{0:d}", iExchangedStuffNum1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iExchangedStuffType2]", "{0:d}", iExchangedStuffType2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iExchangedStuffID2]", "{0:d}", iExchangedStuffID2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iExchangedStuffNum2]", "{0:d}", iExchangedStuffNum2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iExchangedStuffType3]", "{0:d}", iExchangedStuffType3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iExchangedStuffID3]", "{0:d}", iExchangedStuffID3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iExchangedStuffNum3]", "{0:d}", iExchangedStuffNum3);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}

	//return  TdrError
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
		return iRet;
	}


	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{


		
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}


}
