/*
 * Holds one record made of an ID, a type and three zone numbers, each zone followed by three
 * byte-array strings, and converts it to and from bytes in two layouts or to a readable text dump.
 * pack writes the fields in declaration order and puts a 4-byte length before each string, a
 * length that counts the string's closing zero. unpack reads that same layout back and checks each
 * length against the remaining buffer, the 93-byte arrays and the string's real terminator. load
 * instead reads each string as a fixed 93-byte block with no length prefix, after turning off
 * endian handling on the read buffer. Each byte[] overload wraps the caller's array in a
 * TdrWriteBuf or TdrReadBuf and hands off to the buffer overload, and every step returns the first
 * error code it meets, so fields read before a failure stay overwritten.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
	/// <summary>
	/// Implements tsf4g_csharp_interface; the nine byte arrays are buffers whose string ends at the
	/// first zero byte, so their content is as long as cstrlen reports, not as long as the array.
	/// </summary>
	public class EliteLevelEnemyData : tsf4g_csharp_interface
	{
		/// <summary>
		/// Every integer field is written and read as a 4-byte value, in the same position by pack,
		/// unpack and load.
		/// </summary>
		public	int		iID;
		public	int		iType;
		/// <summary>
		/// iZone1, iZone2 and iZone3 each sit directly before their own group of three strings, so
		/// the wire order alternates one zone with three strings.
		/// </summary>
		public	int		iZone1;
		/// <summary>
		/// The string arrays are sized at 93 bytes in the constructor; unpack compares each
		/// incoming length with the array's current length, and pack accepts at most 92 bytes
		/// before the first zero.
		/// </summary>
		public	byte[]		szWave1_1;
		public	byte[]		szWave1_2;
		public	byte[]		szWave1_3;
		public	int		iZone2;
		public	byte[]		szWave2_1;
		public	byte[]		szWave2_2;
		public	byte[]		szWave2_3;
		public	int		iZone3;
		public	byte[]		szWave3_1;
		public	byte[]		szWave3_2;
		public	byte[]		szWave3_3;

		/// <summary>
		/// With both versions at 1, every cutVer given to pack, unpack or load ends up as 1 after
		/// clamping: 0 becomes 1, 5 becomes 1, and 1 stays 1.
		/// </summary>
		public static readonly uint BASEVERSION = (1);
		public static readonly uint CURRVERSION = (1);

		public EliteLevelEnemyData()
		{
			// A new byte[93] is all zeros, so a fresh object holds nine empty strings, and pack
			// writes each one as a length of 1 followed by a single zero byte.
			szWave1_1 = new byte[93];
			szWave1_2 = new byte[93];
			szWave1_3 = new byte[93];
			szWave2_1 = new byte[93];
			szWave2_2 = new byte[93];
			szWave2_3 = new byte[93];
			szWave3_1 = new byte[93];
			szWave3_2 = new byte[93];
			szWave3_3 = new byte[93];
		}
		/// <summary>
		/// Resets the ID and type to 0 and each zone to 1 but does not touch the string arrays, so
		/// strings left by an earlier unpack or load remain; it always returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			iID = 0;
			iType = 0;
			iZone1 = 1;
			iZone2 = 1;
			iZone3 = 1;
			return terr;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before it builds the
		/// write buffer. On success it passes back the buffer's begin pointer in buffer and the
		/// bytes written in usedSize. On failure both stay as the caller passed them.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		/// <summary>
		/// Writes the fields in declaration order and stops at the first failed write, so on error
		/// the buffer may hold part of a record.
		/// </summary>
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and any value above CURRVERSION is lowered
			// to it.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The three leading integers are ID, type and the first zone, in that order; unpack
			// and load read them back in the same sequence.
			terr = destBuf.writeInt32(iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = destBuf.writeInt32(iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = destBuf.writeInt32(iZone1);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			{
				// Records where the 4-byte length prefix goes and reserves space for it before the
				// string is written, because the length is known only after the bytes are in the
				// buffer.
				int begin=destBuf.getUsedSize();

				terr = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				int begin4Data = destBuf.getUsedSize();
				// cstrlen counts bytes up to the first zero, so anything after it in the array is
				// never written.
				int szWave1_1Len = TdrTypeUtil.cstrlen(szWave1_1);

				// A length of 93 or more leaves no room for the terminator in a 93-byte field, so
				// 92 is the longest string accepted.
				if (szWave1_1Len >= 93)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szWave1_1, szWave1_1Len);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				// The closing zero is written as a separate byte and is counted in the prefix,
				// which is what unpack checks for.
				terr = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				// For "abc", begin4Data is where the string starts, 3 bytes plus the zero give 4,
				// and 4 is written back at begin, so this field takes 8 bytes in all.
				int szWave1_1LeftSize = destBuf.getUsedSize() - begin4Data;
				terr = destBuf.writeUInt32((uint)szWave1_1LeftSize, begin);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

			{
				// Same reserve, write, then back-fill steps as the first string, for szWave1_2.
				int begin=destBuf.getUsedSize();

				terr = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				int begin4Data = destBuf.getUsedSize();
				int szWave1_2Len = TdrTypeUtil.cstrlen(szWave1_2);

				if (szWave1_2Len >= 93)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szWave1_2, szWave1_2Len);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				terr = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int szWave1_2LeftSize = destBuf.getUsedSize() - begin4Data;
				terr = destBuf.writeUInt32((uint)szWave1_2LeftSize, begin);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

			{
				// Same prefix-then-string steps, for szWave1_3, the last of the first group.
				int begin=destBuf.getUsedSize();

				terr = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				int begin4Data = destBuf.getUsedSize();
				int szWave1_3Len = TdrTypeUtil.cstrlen(szWave1_3);

				if (szWave1_3Len >= 93)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szWave1_3, szWave1_3Len);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				terr = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int szWave1_3LeftSize = destBuf.getUsedSize() - begin4Data;
				terr = destBuf.writeUInt32((uint)szWave1_3LeftSize, begin);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

			// iZone2 goes between the first and second string groups, matching the order unpack
			// and load read.
			terr = destBuf.writeInt32(iZone2);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			{
				// Same prefix-then-string steps, for szWave2_1.
				int begin=destBuf.getUsedSize();

				terr = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				int begin4Data = destBuf.getUsedSize();
				int szWave2_1Len = TdrTypeUtil.cstrlen(szWave2_1);

				if (szWave2_1Len >= 93)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szWave2_1, szWave2_1Len);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				terr = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int szWave2_1LeftSize = destBuf.getUsedSize() - begin4Data;
				terr = destBuf.writeUInt32((uint)szWave2_1LeftSize, begin);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

			{
				// Same prefix-then-string steps, for szWave2_2.
				int begin=destBuf.getUsedSize();

				terr = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				int begin4Data = destBuf.getUsedSize();
				int szWave2_2Len = TdrTypeUtil.cstrlen(szWave2_2);

				if (szWave2_2Len >= 93)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szWave2_2, szWave2_2Len);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				terr = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int szWave2_2LeftSize = destBuf.getUsedSize() - begin4Data;
				terr = destBuf.writeUInt32((uint)szWave2_2LeftSize, begin);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

			{
				// Same prefix-then-string steps, for szWave2_3.
				int begin=destBuf.getUsedSize();

				terr = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				int begin4Data = destBuf.getUsedSize();
				int szWave2_3Len = TdrTypeUtil.cstrlen(szWave2_3);

				if (szWave2_3Len >= 93)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szWave2_3, szWave2_3Len);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				terr = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int szWave2_3LeftSize = destBuf.getUsedSize() - begin4Data;
				terr = destBuf.writeUInt32((uint)szWave2_3LeftSize, begin);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

			// iZone3 goes before the last string group.
			terr = destBuf.writeInt32(iZone3);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			{
				// Same prefix-then-string steps, for szWave3_1.
				int begin=destBuf.getUsedSize();

				terr = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				int begin4Data = destBuf.getUsedSize();
				int szWave3_1Len = TdrTypeUtil.cstrlen(szWave3_1);

				if (szWave3_1Len >= 93)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szWave3_1, szWave3_1Len);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				terr = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int szWave3_1LeftSize = destBuf.getUsedSize() - begin4Data;
				terr = destBuf.writeUInt32((uint)szWave3_1LeftSize, begin);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

			{
				// Same prefix-then-string steps, for szWave3_2.
				int begin=destBuf.getUsedSize();

				terr = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				int begin4Data = destBuf.getUsedSize();
				int szWave3_2Len = TdrTypeUtil.cstrlen(szWave3_2);

				if (szWave3_2Len >= 93)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szWave3_2, szWave3_2Len);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				terr = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int szWave3_2LeftSize = destBuf.getUsedSize() - begin4Data;
				terr = destBuf.writeUInt32((uint)szWave3_2LeftSize, begin);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

			{
				// Same prefix-then-string steps, for szWave3_3.
				int begin=destBuf.getUsedSize();

				terr = destBuf.reserve(4);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				int begin4Data = destBuf.getUsedSize();
				int szWave3_3Len = TdrTypeUtil.cstrlen(szWave3_3);

				if (szWave3_3Len >= 93)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				terr = destBuf.writeCString(szWave3_3, szWave3_3Len);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				terr = destBuf.writeUInt8(0);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				int szWave3_3LeftSize = destBuf.getUsedSize() - begin4Data;
				terr = destBuf.writeUInt32((uint)szWave3_3LeftSize, begin);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}

			// Getting here means every write succeeded. With all strings empty the record is 5 × 4
			// = 20 bytes of integers plus 9 × 5 = 45 bytes of strings, 65 in total.
			return terr;
		}

		/// <summary>
		/// Same buffer checks as pack. Unlike pack, usedSize is set even when the read fails, and
		/// it shows how far the read got.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Reads the layout pack writes, field by field, into this object's own fields. Each string
		/// block checks its length prefix before copying and checks the copied bytes afterward.
		/// </summary>
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Integers are read straight into the fields, so a failure later on leaves these
			// already replaced.
			terr = srcBuf.readInt32(ref iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;	
			} 

			terr = srcBuf.readInt32(ref iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;	
			} 

			terr = srcBuf.readInt32(ref iZone1);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;	
			} 

			{
				// The prefix pack wrote, counting the string's closing zero.
				UInt32 metaLenNormal = 0;

				terr = srcBuf.readUInt32(ref metaLenNormal);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;	
				}

				// The claimed length must fit in what is left of the buffer before any bytes are
				// copied.
				if (metaLenNormal > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				// The length may not exceed the array, so 93, meaning 92 bytes plus the zero, is
				// the largest accepted.
				if ((int)metaLenNormal > szWave1_1.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				// Zero is rejected because even an empty string carries its terminator, and the
				// check below reads index metaLenNormal - 1.
				if (1 > metaLenNormal)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				terr = srcBuf.readCString(ref szWave1_1, (int)metaLenNormal);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				// The last byte counted by the prefix must be the terminator.
				if ('\0' != szWave1_1[metaLenNormal - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				// The first zero must also be that last byte. A prefix of 4 over the bytes "a", 0,
				// "b", 0 passes the check above, but cstrlen gives 1, and 1 + 1 = 2 does not equal
				// 4, so it is rejected.
				int metaLenNormal2 = TdrTypeUtil.cstrlen(szWave1_1) + 1 ;
				if (metaLenNormal != metaLenNormal2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			{
				// Same prefix checks and terminator checks as the first string, for szWave1_2.
				UInt32 metaLenNormal = 0;

				terr = srcBuf.readUInt32(ref metaLenNormal);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;	
				}

				if (metaLenNormal > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if ((int)metaLenNormal > szWave1_2.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				if (1 > metaLenNormal)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				terr = srcBuf.readCString(ref szWave1_2, (int)metaLenNormal);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				if ('\0' != szWave1_2[metaLenNormal - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int metaLenNormal2 = TdrTypeUtil.cstrlen(szWave1_2) + 1 ;
				if (metaLenNormal != metaLenNormal2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			{
				// Same checks, for szWave1_3.
				UInt32 metaLenNormal = 0;

				terr = srcBuf.readUInt32(ref metaLenNormal);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;	
				}

				if (metaLenNormal > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if ((int)metaLenNormal > szWave1_3.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				if (1 > metaLenNormal)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				terr = srcBuf.readCString(ref szWave1_3, (int)metaLenNormal);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				if ('\0' != szWave1_3[metaLenNormal - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int metaLenNormal2 = TdrTypeUtil.cstrlen(szWave1_3) + 1 ;
				if (metaLenNormal != metaLenNormal2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			// iZone2 is read between the first and second string groups, as pack wrote it.
			terr = srcBuf.readInt32(ref iZone2);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;	
			} 

			{
				// Same checks, for szWave2_1.
				UInt32 metaLenNormal = 0;

				terr = srcBuf.readUInt32(ref metaLenNormal);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;	
				}

				if (metaLenNormal > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if ((int)metaLenNormal > szWave2_1.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				if (1 > metaLenNormal)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				terr = srcBuf.readCString(ref szWave2_1, (int)metaLenNormal);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				if ('\0' != szWave2_1[metaLenNormal - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int metaLenNormal2 = TdrTypeUtil.cstrlen(szWave2_1) + 1 ;
				if (metaLenNormal != metaLenNormal2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			{
				// Same checks, for szWave2_2.
				UInt32 metaLenNormal = 0;

				terr = srcBuf.readUInt32(ref metaLenNormal);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;	
				}

				if (metaLenNormal > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if ((int)metaLenNormal > szWave2_2.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				if (1 > metaLenNormal)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				terr = srcBuf.readCString(ref szWave2_2, (int)metaLenNormal);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				if ('\0' != szWave2_2[metaLenNormal - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int metaLenNormal2 = TdrTypeUtil.cstrlen(szWave2_2) + 1 ;
				if (metaLenNormal != metaLenNormal2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			{
				// Same checks, for szWave2_3.
				UInt32 metaLenNormal = 0;

				terr = srcBuf.readUInt32(ref metaLenNormal);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;	
				}

				if (metaLenNormal > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if ((int)metaLenNormal > szWave2_3.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				if (1 > metaLenNormal)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				terr = srcBuf.readCString(ref szWave2_3, (int)metaLenNormal);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				if ('\0' != szWave2_3[metaLenNormal - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int metaLenNormal2 = TdrTypeUtil.cstrlen(szWave2_3) + 1 ;
				if (metaLenNormal != metaLenNormal2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			// iZone3 comes before the last group of strings.
			terr = srcBuf.readInt32(ref iZone3);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;	
			} 

			{
				// Same checks, for szWave3_1.
				UInt32 metaLenNormal = 0;

				terr = srcBuf.readUInt32(ref metaLenNormal);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;	
				}

				if (metaLenNormal > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if ((int)metaLenNormal > szWave3_1.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				if (1 > metaLenNormal)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				terr = srcBuf.readCString(ref szWave3_1, (int)metaLenNormal);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				if ('\0' != szWave3_1[metaLenNormal - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int metaLenNormal2 = TdrTypeUtil.cstrlen(szWave3_1) + 1 ;
				if (metaLenNormal != metaLenNormal2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			{
				// Same checks, for szWave3_2.
				UInt32 metaLenNormal = 0;

				terr = srcBuf.readUInt32(ref metaLenNormal);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;	
				}

				if (metaLenNormal > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if ((int)metaLenNormal > szWave3_2.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				if (1 > metaLenNormal)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				terr = srcBuf.readCString(ref szWave3_2, (int)metaLenNormal);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				if ('\0' != szWave3_2[metaLenNormal - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int metaLenNormal2 = TdrTypeUtil.cstrlen(szWave3_2) + 1 ;
				if (metaLenNormal != metaLenNormal2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			{
				// Same checks, for szWave3_3.
				UInt32 metaLenNormal = 0;

				terr = srcBuf.readUInt32(ref metaLenNormal);
				if(TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;	
				}

				if (metaLenNormal > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if ((int)metaLenNormal > szWave3_3.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				if (1 > metaLenNormal)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				terr = srcBuf.readCString(ref szWave3_3, (int)metaLenNormal);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}

				if ('\0' != szWave3_3[metaLenNormal - 1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int metaLenNormal2 = TdrTypeUtil.cstrlen(szWave3_3) + 1 ;
				if (metaLenNormal != metaLenNormal2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			return terr;
		}

		/// <summary>
		/// Same buffer checks as unpack, and usedSize is likewise set whether or not the load
		/// succeeds.
		/// </summary>
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Reads a layout of fixed-width fields in place of length-prefixed strings, so bytes made
		/// by pack cannot be read here, nor these bytes by unpack.
		/// </summary>
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is turned off on the caller's buffer, which is passed by ref, so the
			// change is made on that buffer.
			srcBuf.disableEndian();

			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;


			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			terr = srcBuf.readInt32(ref iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;	
			} 

			terr = srcBuf.readInt32(ref iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;	
			} 

			terr = srcBuf.readInt32(ref iZone1);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;	
			} 

			// Each string asks readCString for the full 93 bytes, with no prefix and no terminator
			// check. If each call consumes the count it is given, a record spans 5 × 4 + 9 × 93 =
			// 857 bytes.
			int szWave1_1Len = 93 ;
			terr = srcBuf.readCString(ref szWave1_1, szWave1_1Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			int szWave1_2Len = 93 ;
			terr = srcBuf.readCString(ref szWave1_2, szWave1_2Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			int szWave1_3Len = 93 ;
			terr = srcBuf.readCString(ref szWave1_3, szWave1_3Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// iZone2 sits between the first and second fixed blocks of three strings.
			terr = srcBuf.readInt32(ref iZone2);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;	
			} 

			int szWave2_1Len = 93 ;
			terr = srcBuf.readCString(ref szWave2_1, szWave2_1Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			int szWave2_2Len = 93 ;
			terr = srcBuf.readCString(ref szWave2_2, szWave2_2Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			int szWave2_3Len = 93 ;
			terr = srcBuf.readCString(ref szWave2_3, szWave2_3Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// iZone3 sits before the last three fixed blocks.
			terr = srcBuf.readInt32(ref iZone3);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;	
			} 

			int szWave3_1Len = 93 ;
			terr = srcBuf.readCString(ref szWave3_1, szWave3_1Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			int szWave3_2Len = 93 ;
			terr = srcBuf.readCString(ref szWave3_2, szWave3_2Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			int szWave3_3Len = 93 ;
			terr = srcBuf.readCString(ref szWave3_3, szWave3_3Len);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// Getting here means all five integers and nine blocks were read.
			return terr;
		}

		/// <summary>
		/// buffer is assigned even when a field fails to print, and then holds the text made up to
		/// that field.
		/// </summary>
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destStr = new TdrVisualBuf();

			TdrError.ErrorType terr = visualize(ref destStr, indent, separator);

			buffer = destStr.getVisualBuf();
			return terr;
		}

		/// <summary>
		/// Prints each field in declaration order, one labelled entry per field with the given
		/// indent and separator, and stops at the first error.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

			// Integers use the "{0:d}" format, which prints them as plain decimal numbers.
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iZone1]", "{0:d}", iZone1);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// Strings pass the raw byte array to printString, which works out the text from it.
			terr = TdrBufUtil.printString (ref destBuf, indent, separator, "[szWave1_1]", szWave1_1);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printString (ref destBuf, indent, separator, "[szWave1_2]", szWave1_2);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printString (ref destBuf, indent, separator, "[szWave1_3]", szWave1_3);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// iZone2 is printed between the first and second string groups, as in the byte
			// layouts.
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iZone2]", "{0:d}", iZone2);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printString (ref destBuf, indent, separator, "[szWave2_1]", szWave2_1);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printString (ref destBuf, indent, separator, "[szWave2_2]", szWave2_2);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printString (ref destBuf, indent, separator, "[szWave2_3]", szWave2_3);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// iZone3 is printed before the last three strings.
			terr = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iZone3]", "{0:d}", iZone3);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printString (ref destBuf, indent, separator, "[szWave3_1]", szWave3_1);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printString (ref destBuf, indent, separator, "[szWave3_2]", szWave3_2);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			terr = TdrBufUtil.printString (ref destBuf, indent, separator, "[szWave3_3]", szWave3_3);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}

			// Getting here means all fourteen fields were printed.
			return terr;
		}


		/// <summary>
		/// Rejects an empty array or a size larger than the array, then returns whatever the buffer
		/// overload reports.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, whatever the
		/// buffer holds.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
