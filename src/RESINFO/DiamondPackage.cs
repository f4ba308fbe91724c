/*
 * Defines one record of ten-plus scalar fields, four fixed-capacity byte strings and ten bonus
 * triples, and moves it between memory and the TDR buffer types. pack writes the fields in
 * declaration order, giving each string a 4-byte length prefix that is patched in after the string
 * is written. unpack reads that same layout back and checks each prefix against the bytes that
 * follow. load reads a different layout: endian handling is turned off and each string is a fixed
 * 93-byte block with no prefix. visualize prints the fields in the same order, and each
 * byte[]-based wrapper builds a temporary buffer around the caller's array and delegates to the
 * buffer-based overload.
 */
using tsf4g_tdr_csharp;
namespace RESINFO 
{
	/// <summary>
	/// Mutable record type whose public fields are read and written directly by pack, unpack, load
	/// and visualize. Field order in those methods defines the wire and text layouts, so reordering
	/// a field means changing every method together.
	/// </summary>
	public class DiamondPackage :  tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the four string buffers, each 93 bytes long. unpack uses their current length
		/// as the upper bound for an incoming string, and load reads exactly 93 bytes into each.
		/// </summary>
		public DiamondPackage ()
		{
			// 93 is the capacity including the terminating zero byte, so pack accepts at most 92
			// content bytes per string.
			szTitle = new byte[93];
			szBgPic = new byte[93];
			szDesc1 = new byte[93];
			szDesc2 = new byte[93];
		}
	
	
		/// <summary>
		/// Lowest cutVer accepted after normalisation. Because it equals CURRVERSION, every
		/// normalised cutVer is 1 and the TDR_ERR_CUTVER_TOO_SMALL branches cannot be reached with
		/// these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Value that a cutVer of 0, or any cutVer above this, is replaced with in pack, unpack and
		/// load.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Does no work and always reports TDR_NO_ERROR; field defaults come from the constructor
		/// and C# zero-initialisation.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			return ret;
	
		}
	
		/// <summary>
		/// Serialises into a caller-supplied array, limited to its first size bytes, and reports
		/// how many bytes were written. buffer and usedSize are changed only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int  usedSize,uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array, so TdrWriteBuf never
			// receives a limit beyond the real storage. A size of 0 with a non-empty array passes
			// this check.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
		      		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} 
          		// The write buffer is built over the caller's array by ref, and the core pack
          		// overload advances it field by field.
          		TdrWriteBuf destBufTmp = new TdrWriteBuf(ref buffer, size);
          		TdrError.ErrorType ret = pack(ref destBufTmp,cutVer);
          		// On failure the caller's usedSize keeps its old value, because bytes already
          		// written are not reported back.
          		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
          		{
              			buffer = destBufTmp.getBeginPtr();
              			usedSize = destBufTmp.getUsedSize();
          		}
          		return ret;        
		}
	
		
		/// <summary>
		/// Writes every field in declaration order to destBuf and stops at the first non-success
		/// code from the buffer, returning that code unchanged. Bytes written before a failure stay
		/// in destBuf. No field is skipped for any cutVer value; cutVer is only normalised and
		/// range-checked.
		/// </summary>
		public TdrError.ErrorType pack(ref  TdrWriteBuf destBuf,uint cutVer)
		{
		    	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		    
		    	// Normalises cutVer: 0 means "current", and a version newer than this code knows
		    	// is clamped. With CURRVERSION = 1, inputs 0, 1 and 7 all become 1.
		    	if (0 == cutVer || CURRVERSION < cutVer)
		    	{
		        	cutVer = CURRVERSION;
		    	}
	
		    	// Runs after clamping, so it can only fire for a cutVer that is between 1 and
		    	// BASEVERSION - 1.
		    	if (BASEVERSION > cutVer)
		    	{
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    	}
			// Nine scalars come first: eight Int32 values and one float, in the order unpack and
			// load read them back.
			ret = destBuf.writeInt32(iDiamondPackageID);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iRroup);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iOrder);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// fChargePrice is the only floating-point field and uses writeFloat; unpack and load
			// must use readFloat at the same position.
			ret = destBuf.writeFloat(fChargePrice);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iGetDiamond);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iHeroID);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iResetDay);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iOpenCondition);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iPurchaseCount);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}	
			// for szTitle
		    	int szTitleRefOff1 = destBuf.getUsedSize();
			// Reserves 4 bytes for the string's length prefix. The value is unknown until the
			// string is written, so the space is held here and filled in by the positioned
			// writeUInt32 below.
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    	return ret;
			}
			    
			// Offset where the string bytes start, taken just after the reserved prefix so that
			// the prefix itself is not counted in the stored length.
			int szTitleFieldOff2 = destBuf.getUsedSize();
			// Only the bytes before the length cstrlen reports are written. A length of 93 or more
			// is rejected because the terminator written afterwards would then exceed the 93-byte
			// capacity that unpack and load expect.
			int szTitlelen = TdrTypeUtil.cstrlen(szTitle);
			if (szTitlelen >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}		        
			// Writes the content bytes without a terminator; the zero byte is appended separately
			// on the next write.
			ret = destBuf.writeCString(szTitle, szTitlelen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    	return ret;
			}
	
			// Appends the zero terminator. unpack requires the last byte counted by the prefix to
			// be zero, so dropping this write makes every packed string fail to unpack.
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
		    
			// The length is the end offset minus the start offset, covering the content and the
			// terminator. Example: if the prefix is reserved at offset 36 and the string starts at
			// 40, then "abc" writes 3 bytes plus the zero, assuming writeCString writes the len
			// bytes passed, so it ends at 44 and 4 is written into offset 36.
			int szTitleFieldOff4 = destBuf.getUsedSize();
			int szTitleRefValue3 = szTitleFieldOff4 - szTitleFieldOff2;
		    	ret = destBuf.writeUInt32((uint)szTitleRefValue3, szTitleRefOff1);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
			// for szBgPic
		    	int szBgPicRefOff1 = destBuf.getUsedSize();
			// szBgPic follows the same reserve, write, terminate and back-patch sequence as
			// szTitle, with its own prefix placed immediately after szTitle's terminator.
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    	return ret;
			}
			    
			int szBgPicFieldOff2 = destBuf.getUsedSize();
			int szBgPiclen = TdrTypeUtil.cstrlen(szBgPic);
			// Same 92-content-byte ceiling as szTitle, matching the 93-byte buffer from the
			// constructor.
			if (szBgPiclen >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}		        
			ret = destBuf.writeCString(szBgPic, szBgPiclen);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    	return ret;
			}
	
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
		    
			int szBgPicFieldOff4 = destBuf.getUsedSize();
			int szBgPicRefValue3 = szBgPicFieldOff4 - szBgPicFieldOff2;
		    	// Fills szBgPic's reserved prefix at its recorded offset, leaving the write
		    	// position at the end of the string for the next field.
		    	ret = destBuf.writeUInt32((uint)szBgPicRefValue3, szBgPicRefOff1);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
			// for szDesc1
		    	int szDesc1RefOff1 = destBuf.getUsedSize();
			// szDesc1 uses the same prefixed layout; its prefix starts where szBgPic's terminator
			// ended.
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    	return ret;
			}
			    
			int szDesc1FieldOff2 = destBuf.getUsedSize();
			int szDesc1len = TdrTypeUtil.cstrlen(szDesc1);
			if (szDesc1len >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}		        
			ret = destBuf.writeCString(szDesc1, szDesc1len);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    	return ret;
			}
	
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
		    
			int szDesc1FieldOff4 = destBuf.getUsedSize();
			int szDesc1RefValue3 = szDesc1FieldOff4 - szDesc1FieldOff2;
		    	ret = destBuf.writeUInt32((uint)szDesc1RefValue3, szDesc1RefOff1);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
			// for szDesc2
		    	int szDesc2RefOff1 = destBuf.getUsedSize();
			// szDesc2 is the last prefixed string; the bonus integers follow directly after its
			// terminator.
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    	return ret;
			}
			    
			int szDesc2FieldOff2 = destBuf.getUsedSize();
			int szDesc2len = TdrTypeUtil.cstrlen(szDesc2);
			if (szDesc2len >= 93)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}		        
			ret = destBuf.writeCString(szDesc2, szDesc2len);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    	return ret;
			}
	
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
		    
			int szDesc2FieldOff4 = destBuf.getUsedSize();
			int szDesc2RefValue3 = szDesc2FieldOff4 - szDesc2FieldOff2;
		    	ret = destBuf.writeUInt32((uint)szDesc2RefValue3, szDesc2RefOff1);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
			// The ten bonus entries are written as triples in the order Type, ID, Para for entry 1
			// through entry 10, for 30 Int32 values in total. unpack, load and visualize all use
			// this same interleaved order.
			ret = destBuf.writeInt32(iBonusType1);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusID1);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusPara1);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusType2);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusID2);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusPara2);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusType3);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusID3);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusPara3);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusType4);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusID4);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusPara4);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusType5);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusID5);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusPara5);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusType6);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusID6);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusPara6);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusType7);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusID7);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusPara7);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusType8);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusID8);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusPara8);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusType9);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusID9);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusPara9);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusType10);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusID10);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBonusPara10);
	
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// This point is reached only when every write succeeded, so ret here is TDR_NO_ERROR.
			return ret;
	
		}
		/// <summary>
		/// Deserialises from the first size bytes of buffer into this object's fields, using the
		/// same parameter checks as the pack wrapper.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
		      		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} 
          		TdrReadBuf srcBufTmp = new TdrReadBuf(ref buffer, size);
          		TdrError.ErrorType ret = unpack(ref srcBufTmp, cutVer);
          		// usedSize is set even when unpack fails, so on an error it tells how far the
          		// reader got before stopping.
          		usedSize = srcBufTmp.getUsedSize();
          		return ret;
		}
	
	
		/// <summary>
		/// Reads the pack layout straight into this object's fields. An error part-way leaves the
		/// fields read so far overwritten and the rest unchanged, so a failed call can leave a mix
		/// of old and new values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			// Normalises cutVer the same way pack does, so both sides agree on the version when
			// either passes 0.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
		    	if (BASEVERSION > cutVer)
		    	{
		        		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    	}		
			// Scalar reads mirror pack's order exactly; reading them in a different order would
			// assign bytes to the wrong fields without any error.
			ret = srcBuf.readInt32(ref iDiamondPackageID);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iRroup);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iOrder);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readFloat(ref fChargePrice);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iGetDiamond);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iHeroID);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iResetDay);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iOpenCondition);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iPurchaseCount);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			// Reads the 4-byte prefix that pack back-patched. It counts the content bytes plus the
			// zero terminator.
			uint unpacksizeszTitle = 0;
		    	ret = srcBuf.readUInt32(ref unpacksizeszTitle);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        return ret;
		    	}
		    	// Refuses a prefix that claims more bytes than remain in the source, before
		    	// anything is copied into szTitle.
		    	if (unpacksizeszTitle > srcBuf.getLeftSize())
		    	{
		        	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    	}
	        
		    	// The prefix may not exceed the current length of szTitle, which is 93 after
		    	// construction. A prefix of 94 is rejected here even when the source holds enough
		    	// bytes.
		    	if (unpacksizeszTitle > szTitle.GetLength(0))
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    	}
		    
		    
		    	// A prefix of 0 is rejected because even an empty string occupies one byte for its
		    	// terminator; the smallest valid prefix is 1.
		    	if (1 > unpacksizeszTitle)
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    	}
		    
		    	// Copies exactly the prefixed number of bytes, terminator included. Bytes of
		    	// szTitle beyond that count keep whatever they held before.
		    	ret = srcBuf.readCString(ref szTitle, (int)unpacksizeszTitle);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
		    
		    	// The last counted byte must be zero. For a prefix of 4 covering "abcd" with no
		    	// terminator, byte index 3 is 'd' and TDR_ERR_STR_LEN_CONFLICT is returned.
		    	if (szTitle[unpacksizeszTitle - 1] != '\0')
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    	}
		    
		    	// The first zero must also be the last counted byte. "abc\0" with a prefix of 4
		    	// gives a cstrlen of 3, and 3 + 1 = 4 passes. "ab\0\0" with a prefix of 4 gives a
		    	// cstrlen of 2, and 3 differs from 4, so the read fails.
		    	if (unpacksizeszTitle != TdrTypeUtil.cstrlen(szTitle) + 1)
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    	}
			// szBgPic goes through the same prefix, bounds, terminator and embedded-zero checks as
			// szTitle, against szBgPic's own buffer length.
			uint unpacksizeszBgPic = 0;
		    	ret = srcBuf.readUInt32(ref unpacksizeszBgPic);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        return ret;
		    	}
		    	if (unpacksizeszBgPic > srcBuf.getLeftSize())
		    	{
		        	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    	}
	        
		    	if (unpacksizeszBgPic > szBgPic.GetLength(0))
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    	}
		    
		    
		    	if (1 > unpacksizeszBgPic)
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    	}
		    
		    	ret = srcBuf.readCString(ref szBgPic, (int)unpacksizeszBgPic);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
		    
		    	if (szBgPic[unpacksizeszBgPic - 1] != '\0')
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    	}
		    
		    	if (unpacksizeszBgPic != TdrTypeUtil.cstrlen(szBgPic) + 1)
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    	}
			// szDesc1 uses the same validated prefixed read.
			uint unpacksizeszDesc1 = 0;
		    	ret = srcBuf.readUInt32(ref unpacksizeszDesc1);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        return ret;
		    	}
		    	if (unpacksizeszDesc1 > srcBuf.getLeftSize())
		    	{
		        	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    	}
	        
		    	if (unpacksizeszDesc1 > szDesc1.GetLength(0))
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    	}
		    
		    
		    	if (1 > unpacksizeszDesc1)
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    	}
		    
		    	ret = srcBuf.readCString(ref szDesc1, (int)unpacksizeszDesc1);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
		    
		    	if (szDesc1[unpacksizeszDesc1 - 1] != '\0')
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    	}
		    
		    	if (unpacksizeszDesc1 != TdrTypeUtil.cstrlen(szDesc1) + 1)
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    	}
			// szDesc2 uses the same validated prefixed read. After it, the source is positioned at
			// the first bonus integer.
			uint unpacksizeszDesc2 = 0;
		    	ret = srcBuf.readUInt32(ref unpacksizeszDesc2);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        return ret;
		    	}
		    	if (unpacksizeszDesc2 > srcBuf.getLeftSize())
		    	{
		        	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		    	}
	        
		    	if (unpacksizeszDesc2 > szDesc2.GetLength(0))
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		    	}
		    
		    
		    	if (1 > unpacksizeszDesc2)
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		    	}
		    
		    	ret = srcBuf.readCString(ref szDesc2, (int)unpacksizeszDesc2);
		    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    	{
		        	return ret;
		    	}
		    
		    	if (szDesc2[unpacksizeszDesc2 - 1] != '\0')
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    	}
		    
		    	if (unpacksizeszDesc2 != TdrTypeUtil.cstrlen(szDesc2) + 1)
		    	{
		        	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		    	}
			// Reads the 30 bonus integers in Type, ID, Para triples from entry 1 to entry 10,
			// matching pack's order.
			ret = srcBuf.readInt32(ref iBonusType1);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusID1);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusPara1);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusType2);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusID2);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusPara2);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusType3);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusID3);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusPara3);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusType4);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusID4);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusPara4);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusType5);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusID5);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusPara5);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusType6);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusID6);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusPara6);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusType7);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusID7);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusPara7);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusType8);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusID8);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusPara8);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusType9);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusID9);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusPara9);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusType10);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusID10);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBonusPara10);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
	
			return ret;
	
		}
	
		/// <summary>
		/// Same wrapper shape as unpack: the parameters are checked, a read buffer is wrapped
		/// around the array, and usedSize is reported whether load succeeds or fails.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
		      		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} 
          		TdrReadBuf srcBufTmp = new TdrReadBuf(ref buffer, size);
          		TdrError.ErrorType ret = load(ref srcBufTmp,cutVer);
          		usedSize = srcBufTmp.getUsedSize();
          		return ret;
		}
		/// <summary>
		/// Reads a fixed-width form of the record: the same field order as unpack, but each string
		/// is a raw 93-byte block with no length prefix and no terminator checks. Fields are
		/// overwritten in place, so a failure part-way leaves them partly updated.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// Switches the read buffer's endian handling off before any read. Because srcBuf is
			// passed by ref, the caller's buffer keeps that setting after load returns.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
		if (BASEVERSION > cutVer)
		{
		        	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		    // for read
	    
			ret = srcBuf.readInt32(ref iDiamondPackageID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iRroup);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iOrder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readFloat(ref fChargePrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iGetDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iHeroID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iResetDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iOpenCondition);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iPurchaseCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			// Always consumes 93 bytes for szTitle, whatever the content, so each string block has
			// a constant size. The string offsets are fixed: each of the four blocks starts 93
			// bytes after the previous one.
			int szTitleUsedSize = 93;
			ret = srcBuf.readCString(ref szTitle, szTitleUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			// Same fixed 93-byte block for szBgPic, read directly after szTitle's block.
			int szBgPicUsedSize = 93;
			ret = srcBuf.readCString(ref szBgPic, szBgPicUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			// Same fixed 93-byte block for szDesc1.
			int szDesc1UsedSize = 93;
			ret = srcBuf.readCString(ref szDesc1, szDesc1UsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			// Same fixed 93-byte block for szDesc2. The bonus integers start immediately after it.
			int szDesc2UsedSize = 93;
			ret = srcBuf.readCString(ref szDesc2, szDesc2UsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			// The bonus triples are read in the same Type, ID, Para order as in unpack, with
			// endian handling still disabled.
			ret = srcBuf.readInt32(ref iBonusType1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusID1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusPara1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusType2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusID2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusPara2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusType3);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusID3);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusPara3);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusType4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusID4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusPara4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusType5);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusID5);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusPara5);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusType6);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusID6);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusPara6);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusType7);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusID7);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusPara7);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusType8);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusID8);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusPara8);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusType9);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusID9);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusPara9);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusType10);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusID10);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
									
			ret = srcBuf.readInt32(ref iBonusPara10);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
	
		}
	
	
		/// <summary>
		/// Renders the record as text into a new TdrVisualBuf and hands the accumulated text back
		/// through buffer.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBufTmp = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBufTmp,indent,separator);
			// buffer is assigned even when visualize failed, so on error it holds the lines
			// printed before the failing field.
			buffer = destBufTmp.getVisualBuf();
			return ret;
		}
	
	
		/// <summary>
		/// Appends one labelled entry per field, in the same order as pack, and stops at the first
		/// printing error. indent and separator are passed unchanged to each print call.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	    	    
			// Integer fields use the "{0:d}" format, which prints the plain decimal value, for
			// example -5 as "-5".
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiamondPackageID]", "{0:d}", 
				iDiamondPackageID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRroup]", "{0:d}", 
				iRroup);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrder]", "{0:d}", 
				iOrder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			// The float uses "{0:g}" rather than "{0:d}", because the "d" format specifier is
			// valid only for integral types in .NET.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fChargePrice]", "{0:g}", 
				fChargePrice);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGetDiamond]", "{0:d}", 
				iGetDiamond);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroID]", "{0:d}", 
				iHeroID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResetDay]", "{0:d}", 
				iResetDay);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOpenCondition]", "{0:d}", 
				iOpenCondition);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurchaseCount]", "{0:d}", 
				iPurchaseCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// The strings go through printString with the raw byte array, not printVariable, so
			// their text comes from the byte contents rather than from a numeric format.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
		    
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBgPic]", szBgPic);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
		    
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc1]", szDesc1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
		    
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc2]", szDesc2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return ret;
			}
		    
			// The bonus triples are printed in Type, ID, Para order for entries 1 to 10, so the
			// text output lines up with the packed layout.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType1]", "{0:d}", 
				iBonusType1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID1]", "{0:d}", 
				iBonusID1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara1]", "{0:d}", 
				iBonusPara1);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType2]", "{0:d}", 
				iBonusType2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID2]", "{0:d}", 
				iBonusID2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara2]", "{0:d}", 
				iBonusPara2);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType3]", "{0:d}", 
				iBonusType3);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID3]", "{0:d}", 
				iBonusID3);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara3]", "{0:d}", 
				iBonusPara3);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType4]", "{0:d}", 
				iBonusType4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID4]", "{0:d}", 
				iBonusID4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara4]", "{0:d}", 
				iBonusPara4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType5]", "{0:d}", 
				iBonusType5);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID5]", "{0:d}", 
				iBonusID5);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara5]", "{0:d}", 
				iBonusPara5);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType6]", "{0:d}", 
				iBonusType6);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID6]", "{0:d}", 
				iBonusID6);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara6]", "{0:d}", 
				iBonusPara6);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType7]", "{0:d}", 
				iBonusType7);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID7]", "{0:d}", 
				iBonusID7);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara7]", "{0:d}", 
				iBonusPara7);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType8]", "{0:d}", 
				iBonusType8);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID8]", "{0:d}", 
				iBonusID8);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara8]", "{0:d}", 
				iBonusPara8);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType9]", "{0:d}", 
				iBonusType9);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID9]", "{0:d}", 
				iBonusID9);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara9]", "{0:d}", 
				iBonusPara9);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType10]", "{0:d}", 
				iBonusType10);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID10]", "{0:d}", 
				iBonusID10);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		    
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara10]", "{0:d}", 
				iBonusPara10);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
	
		}
	
		/// <summary>
		/// Wraps the array in a read buffer and asks the buffer-based overload for a size value.
		/// Only the empty-array and size-limit checks run before that.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
		        	return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
				
		    	TdrReadBuf srcBufTmp = new TdrReadBuf(ref buffer, size);
		    	TdrError.ErrorType ret = getSizeInfo(srcBufTmp, ref sizeInfo);
		    
	
		    	return ret;
		}
	
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged. The source
		/// buffer is not read.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
		    	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	
		/// <summary>
		/// The scalar fields come first in all four layouts, in exactly this declaration order.
		/// </summary>
		public int iDiamondPackageID;
		public int iRroup;
		public int iOrder;
		/// <summary>
		/// Stored and transferred with readFloat and writeFloat, and printed with the "g" format.
		/// </summary>
		public float fChargePrice;
		public int iGetDiamond;
		public int iHeroID;
		public int iResetDay;
		public int iOpenCondition;
		public int iPurchaseCount;
		/// <summary>
		/// The string fields are zero-terminated byte buffers of 93 bytes from the constructor.
		/// pack writes only the bytes before the length cstrlen reports, plus a terminator. unpack
		/// fills the prefixed count, and load fills all 93 bytes.
		/// </summary>
		public byte [] szTitle;
		public byte [] szBgPic;
		public byte [] szDesc1;
		public byte [] szDesc2;
		/// <summary>
		/// Ten bonus entries stored as three parallel values each. Every serialiser and printer
		/// handles them entry by entry, in Type, ID, Para order.
		/// </summary>
		public int iBonusType1;
		public int iBonusID1;
		public int iBonusPara1;
		public int iBonusType2;
		public int iBonusID2;
		public int iBonusPara2;
		public int iBonusType3;
		public int iBonusID3;
		public int iBonusPara3;
		public int iBonusType4;
		public int iBonusID4;
		public int iBonusPara4;
		public int iBonusType5;
		public int iBonusID5;
		public int iBonusPara5;
		public int iBonusType6;
		public int iBonusID6;
		public int iBonusPara6;
		public int iBonusType7;
		public int iBonusID7;
		public int iBonusPara7;
		public int iBonusType8;
		public int iBonusID8;
		public int iBonusPara8;
		public int iBonusType9;
		public int iBonusID9;
		public int iBonusPara9;
		public int iBonusType10;
		public int iBonusID10;
		public int iBonusPara10;
	};
}
