/*
 * Holds one record of thirteen integers and two fixed 93-byte zero-terminated strings, and
 * converts it to and from bytes with the TDR library. pack writes the fields into a TdrWriteBuf,
 * giving each string a 4-byte length prefix; unpack reads that same layout back and checks every
 * string. load instead reads a fixed layout in which each string always takes 93 bytes, and
 * visualize prints the fields as labelled text. Each byte[] overload checks the array, wraps it in
 * a buffer and calls the buffer overload. Every method stops at the first non-success code and
 * returns it, so pack, unpack, load and visualize must keep the same field order.
 */
namespace RESINFO {
	using System.Xml.Serialization;
	using tsf4g_tdr_csharp;

	/// <summary>
	/// unpack and load fill the public fields in place, so a read that fails partway leaves the
	/// earlier fields overwritten and the later ones holding their old values.
	/// </summary>
	public class GotHeroBouns : tsf4g_csharp_interface
	{
		// Members
		public int	iID;
		public int	iGroupID;
		public int	iHeroID;
		public int	iHeroStar;
		/// <summary>
		/// pack accepts at most 92 bytes before the first zero byte, because the terminating zero
		/// must also fit within 93 bytes.
		/// </summary>
		public byte [] szDescription;
		public byte [] szJumpTo;
		public int	iStuffType1;
		public int	iStuffID1;
		public int	iStuffNum1;
		public int	iStuffType2;
		public int	iStuffID2;
		public int	iStuffNum2;
		public int	iStuffType3;
		public int	iStuffID3;
		public int	iStuffNum3;

		// Constructor
		public GotHeroBouns() 
		{
		// pack and load use the number 93 directly, while unpack checks against these arrays'
		// lengths, so the arrays and those constants must stay the same size.
		szDescription = new byte[93];
		szJumpTo = new byte[93];
		}


		/// <summary>
		/// Both are 1, so pack, unpack and load turn a cutVer of 0 or anything above 1 into 1, and
		/// the CUTVER_TOO_SMALL branch cannot be reached with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;


		/// <summary>
		/// Does nothing and returns success; the fields keep their defaults, with the two 93-byte
		/// arrays made by the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// size is the number of bytes of buffer that may be written; buffer and usedSize are set
		/// only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			// Rejects a null or empty array, or a size larger than the array, before any buffer
			// object is created.
			if(buffer == null || buffer.GetLength(0)==0||size>buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size );

			TdrError.ErrorType ret = pack( ref destBuf, cutVer);

			if((int) TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// On failure this step is skipped, so the caller's buffer and usedSize keep their
				// earlier values.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		public TdrError.ErrorType pack(ref  TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Example: cutVer 0 or 5 becomes CURRVERSION (1); cutVer 1 stays 1.
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeInt32(iID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iGroupID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iHeroID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iHeroStar);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The string's length is not known yet, so its position is saved and 4 bytes are
			// reserved; after the text and its zero are written, the real byte count is written
			// back into that slot.
			int szDescriptionSize_pos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int szDescriptionSize_begin = destBuf.getUsedSize();
			// Example: "abc" gives a length of 3; 3 bytes plus a zero are written, so the prefix
			// holds 4 and the field takes 8 bytes in all.
			int szDescription_len = TdrTypeUtil.cstrlen(szDescription);
			// An array with no zero in the first 92 bytes gives a length of 93 or more and is
			// refused, as there would be no room for the terminator.
			if(szDescription_len >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szDescription, szDescription_len);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8((byte)0);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count covers the text and its terminating zero, but not the 4-byte prefix
			// itself.
			int szDescription_size  = destBuf.getUsedSize() - szDescriptionSize_begin;
			ret = destBuf.writeUInt32((uint)(szDescription_size), szDescriptionSize_pos);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Same prefix, write and back-fill steps as for szDescription.
			int szJumpToSize_pos = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int szJumpToSize_begin = destBuf.getUsedSize();
			int szJumpTo_len = TdrTypeUtil.cstrlen(szJumpTo);
			if(szJumpTo_len >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szJumpTo, szJumpTo_len);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8((byte)0);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int szJumpTo_size  = destBuf.getUsedSize() - szJumpToSize_begin;
			ret = destBuf.writeUInt32((uint)(szJumpTo_size), szJumpToSize_pos);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The three type, ID and number groups follow the strings in the same order that
			// unpack, load and visualize use.
			ret = destBuf.writeInt32(iStuffType1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStuffID1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStuffNum1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStuffType2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStuffID2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStuffNum2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStuffType3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStuffID3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStuffNum3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}

		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, giving how far the reader got
		/// before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{		

			if(buffer == null  || buffer.GetLength(0)==0 ||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			TdrError.ErrorType ret  = unpack( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		
		/// <summary>
		/// Reads fields in the order pack writes them; each string arrives as a 4-byte byte count
		/// followed by exactly that many bytes.
		/// </summary>
		public TdrError.ErrorType unpack(ref  TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iGroupID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iHeroID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iHeroStar);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			uint szDescriptionSize = 0;
			ret = srcBuf.readUInt32(ref szDescriptionSize);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The checks run in this order: the count must fit in the bytes left, must not be
			// larger than the 93-byte array, and must be at least 1 so there is room for the
			// terminator.
			if(szDescriptionSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)szDescriptionSize >szDescription.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > szDescriptionSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szDescription, (int)szDescriptionSize);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The last byte read must be zero; this also bounds the cstrlen call below, since
			// bytes past the count may be left over from earlier contents.
			if(szDescription[szDescriptionSize-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The first zero must be the last byte read. Example: a count of 4 with "abc" and a
			// zero passes (3 + 1 = 4), while "ab" followed by two zeros gives 3, not 4, and fails
			// as a conflict.
			long szDescription_len = TdrTypeUtil.cstrlen(szDescription) +1;
			if(szDescriptionSize != szDescription_len )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Same checks for szJumpTo as for szDescription.
			uint szJumpToSize = 0;
			ret = srcBuf.readUInt32(ref szJumpToSize);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(szJumpToSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if((int)szJumpToSize >szJumpTo.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(1 > szJumpToSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szJumpTo, (int)szJumpToSize);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(szJumpTo[szJumpToSize-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// As for szDescription, a zero inside the counted bytes before the last one makes the
			// lengths differ and returns a conflict.
			long szJumpTo_len = TdrTypeUtil.cstrlen(szJumpTo) +1;
			if(szJumpToSize != szJumpTo_len )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32(ref iStuffType1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffID1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffNum1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffType2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffID2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffNum2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffType3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffID3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffNum3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}

		/// <summary>
		/// Same wrapping as the byte[] unpack: usedSize is set even when loading fails.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0)==0 ||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			TdrError.ErrorType ret  = load( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		
		/// <summary>
		/// Reads a layout with no length prefixes: the four integers, then each string as a fixed
		/// 93-byte block, then the nine integers.
		/// </summary>
		public TdrError.ErrorType load(ref  TdrReadBuf srcBuf, uint cutVer)
		{
			// Called on the reader before any read, so every value load reads uses that reader
			// setting, which pack and unpack never set.
			srcBuf.disableEndian() ;
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iGroupID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iHeroID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iHeroStar);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Always reads 93 bytes for the string, whatever it holds; no length, terminator or
			// agreement check is done here, unlike unpack.
			int szDescription_len = 93;
			ret = srcBuf.readCString(ref szDescription, szDescription_len);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int szJumpTo_len = 93;
			ret = srcBuf.readCString(ref szJumpTo, szJumpTo_len);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffType1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffID1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffNum1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffType2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffID2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffNum2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffType3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffID3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStuffNum3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}

		/// <summary>
		/// buffer is set to whatever text has been built even when an error is returned partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return ret;
		}
		
		/// <summary>
		/// Prints each field on its own line in the same order as pack, using indent and separator;
		/// integers use "{0:d}", so they appear in decimal.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iID]","{0:d}", iID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iGroupID]","{0:d}", iGroupID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iHeroID]","{0:d}", iHeroID);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iHeroStar]","{0:d}", iHeroStar);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The string arrays are handed to printString as bytes, not formatted through "{0:d}"
			// like the integers.
			ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szDescription]", szDescription);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printString( ref destBuf, indent, separator, "[szJumpTo]", szJumpTo);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStuffType1]","{0:d}", iStuffType1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStuffID1]","{0:d}", iStuffID1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStuffNum1]","{0:d}", iStuffNum1);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStuffType2]","{0:d}", iStuffType2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStuffID2]","{0:d}", iStuffID2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStuffNum2]","{0:d}", iStuffNum2);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStuffType3]","{0:d}", iStuffType3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStuffID3]","{0:d}", iStuffID3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iStuffNum3]","{0:d}", iStuffNum3);
			if((int)ret != (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}
		
		/// <summary>
		/// Checks the array and size the same way as the other byte[] overloads, then calls the
		/// reader overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size  );

			TdrError.ErrorType ret  = getSizeInfo( srcBuf, ref sizeInfo );

			return ret;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo is never
		/// changed; the byte[] overload can only add INVALID_BUFFER_PARAMETER before reaching this.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


	} // GotHeroBouns
} // RESINFO
