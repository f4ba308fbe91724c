/*
 * Serializes and deserializes one record of 35 fields (31 Int32 values and four byte strings of
 * capacity 93) through the tsf4g_tdr_csharp buffer types, and can also render it as text. pack
 * writes the fields in declaration order, giving each string a 4-byte length prefix that counts
 * its terminating zero, and unpack reads that same layout back and checks each prefix against the
 * string's content. load reads the same field order in a different layout: byte-order conversion
 * is switched off and each string is a fixed 93-byte slot with no prefix. Each byte[] entry point
 * checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and delegates to the overload of the
 * same name. Every step returns the first error it gets.
 */
namespace RESINFO
{
	using tsf4g_tdr_csharp;


    /// <summary>
    /// One record whose public fields are filled directly by callers or by unpack/load. The order
    /// of the field declarations below matches the order used by pack, unpack, load and visualize.
    /// A field moved in one of those methods but not the others would break the byte layout shared
    /// between them.
    /// </summary>
    public class Happy7Day: tsf4g_csharp_interface
	{
		 
		  /// <summary>
		  /// These four Int32 fields are the first 16 bytes on the wire, in this order, for pack,
		  /// unpack and load.
		  /// </summary>
		  public int iGroupID;
		  public int iBonusIcon;
		  public int iTaskID;
		  public int iUnlockDateID;
		  /// <summary>
		  /// Byte strings are handled as C-style strings: content runs up to the first zero byte,
		  /// as counted by TdrTypeUtil.cstrlen. The constructor gives each one a capacity of 93
		  /// bytes, so at most 92 content bytes plus the terminator.
		  /// </summary>
		  public byte[] szTitle;
		  public int iSubTaskID;
		  public byte[] szSubTitle;
		  public int iPicID;
		  public byte[] szDescription;
		  public byte[] szDisplayBonus;
		  /// <summary>
		  /// From here to iFinishConditionPara3 come ten Int32 fields, all written and read as
		  /// plain 4-byte values after the last string.
		  /// </summary>
		  public int iPerTask;
		  public int iSuccessorTask1;
		  public int iSuccessorTask2;
		  public int iUnlockConditionID;
		  public int iUnlockConditionPara1;
		  public int iUnlockConditionPara2;
		  public int iFinishConditionID;
		  public int iFinishConditionPara1;
		  public int iFinishConditionPara2;
		  public int iFinishConditionPara3;
		  /// <summary>
		  /// The last 15 fields form five groups of three (type, ID, para), written and read in
		  /// numeric order 1 to 5. Each group is laid out type, then ID, then para.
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

         /// <summary>
         /// Allocates the four string arrays up front. unpack compares each incoming length with
         /// the current array's length, and load reads into these arrays, so each must exist before
         /// either is called.
         /// </summary>
         public Happy7Day ()
		{
		        // 93 is the capacity also assumed by pack's length limit (content must be under
		        // 93) and by load's fixed slot width. unpack instead checks against whatever array
		        // is assigned at the time, so assigning a different-sized array changes unpack's
		        // limit but not pack's or load's.
		        szTitle = new byte[93];
		        szSubTitle = new byte[93];
		        szDescription = new byte[93];
		        szDisplayBonus = new byte[93];
		}

		/// <summary>
		/// Both constants are 1. Every method with a cutVer parameter first replaces a cutVer of 0,
		/// or one above CURRVERSION, with CURRVERSION, then rejects one below BASEVERSION. For
		/// example, cutVer 0 becomes 1 and cutVer 7 becomes 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does no work and always reports TDR_NO_ERROR. Field values are left as they are, and the
		/// arrays from the constructor are kept.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		
		/// <summary>
		/// Entry point that serializes into a caller array. size is the number of bytes of buffer
		/// that the write buffer may use. On success usedSize receives the byte count written. On
		/// failure usedSize is not assigned and buffer is not replaced, though some bytes may
		/// already have been written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or zero-length array, and a size larger than the array. A size of 0
			// with a non-empty array passes this check; the first write then depends on how
			// TdrWriteBuf handles that capacity.
			if ((buffer == null)||(buffer.GetLength(0)==0)||(size>buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// The write buffer is built over the caller's array with a limit of size bytes, so
			// every write below is bounded by size rather than by the array length.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			// Fields are written by the TdrWriteBuf overload. cutVer is passed on unchanged, and
			// the clamping happens there.
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer is passed by ref and is reassigned to the write buffer's start, so the
				// caller's variable refers to what TdrWriteBuf holds after packing.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		/// <summary>
		/// Writes every field in declaration order, stopping at the first failed write and
		/// returning that error. Ints take 4 bytes each. Each string takes a 4-byte length, then
		/// its content bytes and one zero byte. With every string empty, the record is 31*4 +
		/// 4*(4+1) = 144 bytes. destBuf is passed by ref, and its used size grows as fields are
		/// written.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Clamping: 0 means use the current version, and a request newer than CURRVERSION is
			// lowered to it.
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}

			// Only after clamping is the lower bound checked, so the error here reflects the
			// clamped value.
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

		        // Each scalar write is followed by an error check that returns at once. Later
		        // fields are then not written, and the buffer holds a partial record.
		        ret = destBuf.writeInt32(this.iGroupID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusIcon);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iTaskID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iUnlockDateID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

            {
                // Position where the 4-byte length will go, taken before reserving. This string's
                // length prefix is filled in later, once the content size is known.
                int lenPos = destBuf.getUsedSize();
                // Skips 4 bytes (sizeof(uint)) for the length and fails here if they do not fit
                // within size.
                ret = destBuf.reserve(sizeof(uint));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                // Start of the string content. The difference from this point to the end of the
                // block is the value stored in the prefix.
                int orgPos = destBuf.getUsedSize();
                // Content length is the count of bytes before the first zero in szTitle.
                int len_1 = TdrTypeUtil.cstrlen(this.szTitle);
                // Rejects content of 93 bytes or more. For example, 92 content bytes pass and
                // produce a 93-byte field, which matches the capacity unpack accepts from a
                // default array.
                if (len_1 >= 93)	{
                     return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                // Writes exactly len_1 content bytes. The terminator is written separately on the
                // next step.
                ret = destBuf.writeCString(this.szTitle, len_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                // Terminating zero. unpack requires the last byte of each string to be 0, and
                // requires the prefix to equal content length plus one.
                ret = destBuf.writeUInt8(0);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                // Bytes written since orgPos, that is content plus the terminator. For "abc" this
                // is 3 + 1 = 4.
                uint dataLen = (uint)(destBuf.getUsedSize() - orgPos);
                // Back-fills the reserved slot at lenPos with dataLen. The write position stays
                // after the string, so the next field follows it. For "abc" the field on the wire
                // is 4-byte length 4, then 'a','b','c',0, for 8 bytes in all.
                ret = destBuf.writeUInt32(dataLen, lenPos);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
            }

		        // iSubTaskID sits between the first and second strings on the wire, matching its
		        // place in the field list.
		        ret = destBuf.writeInt32(this.iSubTaskID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

            {
                // Same length-prefixed layout as szTitle: reserve 4 bytes, write content and a
                // zero byte, then back-fill the length.
                int lenPos = destBuf.getUsedSize();
                ret = destBuf.reserve(sizeof(uint));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                int orgPos = destBuf.getUsedSize();
                // Uses the constant limit 93 below, not szSubTitle.GetLength(0). Content up to 92
                // bytes is accepted.
                int len_1 = TdrTypeUtil.cstrlen(this.szSubTitle);
                if (len_1 >= 93)	{
                     return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                ret = destBuf.writeCString(this.szSubTitle, len_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                ret = destBuf.writeUInt8(0);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                uint dataLen = (uint)(destBuf.getUsedSize() - orgPos);
                ret = destBuf.writeUInt32(dataLen, lenPos);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
            }

		        // iPicID precedes the last two strings, which are written back to back with no int
		        // between them.
		        ret = destBuf.writeInt32(this.iPicID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

            {
                // szDescription uses the same reserve/write/terminate/back-fill sequence, with the
                // same 92-byte content limit.
                int lenPos = destBuf.getUsedSize();
                ret = destBuf.reserve(sizeof(uint));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                int orgPos = destBuf.getUsedSize();
                int len_1 = TdrTypeUtil.cstrlen(this.szDescription);
                if (len_1 >= 93)	{
                     return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                ret = destBuf.writeCString(this.szDescription, len_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                ret = destBuf.writeUInt8(0);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                uint dataLen = (uint)(destBuf.getUsedSize() - orgPos);
                ret = destBuf.writeUInt32(dataLen, lenPos);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
            }

            {
                // szDisplayBonus immediately follows szDescription's terminator. It is the last
                // variable-length field, and everything after it is fixed-size ints.
                int lenPos = destBuf.getUsedSize();
                ret = destBuf.reserve(sizeof(uint));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                int orgPos = destBuf.getUsedSize();
                int len_1 = TdrTypeUtil.cstrlen(this.szDisplayBonus);
                if (len_1 >= 93)	{
                     return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                ret = destBuf.writeCString(this.szDisplayBonus, len_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                ret = destBuf.writeUInt8(0);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                uint dataLen = (uint)(destBuf.getUsedSize() - orgPos);
                ret = destBuf.writeUInt32(dataLen, lenPos);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
            }

		        // From here to the end, only 4-byte ints are written, 25 of them, so the rest of
		        // the record is a fixed 100 bytes.
		        ret = destBuf.writeInt32(this.iPerTask);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iSuccessorTask1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iSuccessorTask2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iUnlockConditionID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iUnlockConditionPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iUnlockConditionPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iFinishConditionID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iFinishConditionPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iFinishConditionPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iFinishConditionPara3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        // First of five bonus triplets (type, ID, para). The order inside and across
		        // triplets must match unpack and load.
		        ret = destBuf.writeInt32(this.iBonusType1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusID1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusType2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusID2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusType3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusID3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusPara3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusType4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusID4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusPara4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusType5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusID5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = destBuf.writeInt32(this.iBonusPara5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }
			// Reaching this line means every write succeeded, so ret is TDR_NO_ERROR.
			return ret;
		}

		/// <summary>
		/// Entry point that deserializes from a caller array into this object's fields. usedSize is
		/// assigned even when unpack fails, and then gives the number of bytes consumed before the
		/// failure.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
			// Same array check as pack: non-null, non-empty, and size no larger than the array.
			if ((buffer == null)||(buffer.GetLength(0)==0)||(size>buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// Reading is bounded by size, so bytes past size in the array are never looked at.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			// Set unconditionally after the inner call, unlike pack, which only reports a size on
			// success.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads the layout written by pack. Fields are assigned in place as they are read, so a
		/// failure partway leaves earlier fields updated and later ones holding their previous
		/// values. Each string is checked for a sane length prefix before and after its bytes are
		/// read.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Same version clamping as pack, so a 0 or too-high cutVer is read as CURRVERSION.
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

		        // Ints are read straight into the fields by ref. Each read's error is returned at
		        // once.
		        ret = srcBuf.readInt32(ref this.iGroupID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusIcon);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iTaskID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iUnlockDateID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

            {
                // lenPos_1 holds the string's length prefix, which counts content bytes plus the
                // terminator.
                uint lenPos_1 = 0;
                // Reads the 4-byte prefix that pack back-filled.
                ret = srcBuf.readUInt32(ref lenPos_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                // The prefix may not promise more bytes than remain in the read buffer. This is
                // checked before any string bytes are read.
                if (lenPos_1 > srcBuf.getLeftSize()) {
                        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                // Bound is the current length of szTitle (93 after the constructor), so a prefix
                // of 93 passes and 94 fails. The prefix is cast to int for the comparison.
                if ((int)lenPos_1 > szTitle.GetLength(0)) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                // A prefix of 0 is rejected because even an empty string needs its zero byte. The
                // index lenPos_1 - 1 below relies on this.
                if (1 > lenPos_1) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                // Asks readCString for exactly lenPos_1 bytes into the existing szTitle array. The
                // array is reused, not replaced by a new one.
                ret = srcBuf.readCString(ref this.szTitle, (int)lenPos_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                    // The last byte counted by the prefix must be the terminator. For prefix 4 and
                    // bytes "abcd", index 3 holds 'd' and the field is rejected.
                    if (0 != szTitle[lenPos_1 - 1]) {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                    // Content length found by scanning for the first zero, plus one for the
                    // terminator.
                    int usedLen_1 = TdrTypeUtil.cstrlen(szTitle) + 1;
                    // Catches an earlier zero inside the counted bytes. Prefix 5 with bytes
                    // "ab",0,"c",0 gives cstrlen 2, so usedLen_1 is 3, which is not 5, and the
                    // field is rejected. Prefix 4 with "abc",0 gives 4 and is accepted.
                    if (lenPos_1 != usedLen_1)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

            }

		        // iSubTaskID is read only after szTitle's checks pass. A bad title stops the read
		        // before this field.
		        ret = srcBuf.readInt32(ref this.iSubTaskID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

            {
                // szSubTitle repeats the prefix checks: it must fit the remaining bytes and the
                // array, must be at least 1, must end in zero, and must have no earlier zero.
                uint lenPos_1 = 0;
                ret = srcBuf.readUInt32(ref lenPos_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                if (lenPos_1 > srcBuf.getLeftSize()) {
                        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                // Bound comes from szSubTitle's own current length, not from the constant 93.
                if ((int)lenPos_1 > szSubTitle.GetLength(0)) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > lenPos_1) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                ret = srcBuf.readCString(ref this.szSubTitle, (int)lenPos_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                    if (0 != szSubTitle[lenPos_1 - 1]) {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                    int usedLen_1 = TdrTypeUtil.cstrlen(szSubTitle) + 1;
                    if (lenPos_1 != usedLen_1)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

            }

		        ret = srcBuf.readInt32(ref this.iPicID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

            {
                // Same validated read for szDescription, with its bound taken from
                // szDescription.GetLength(0).
                uint lenPos_1 = 0;
                ret = srcBuf.readUInt32(ref lenPos_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                if (lenPos_1 > srcBuf.getLeftSize()) {
                        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if ((int)lenPos_1 > szDescription.GetLength(0)) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > lenPos_1) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                ret = srcBuf.readCString(ref this.szDescription, (int)lenPos_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                    if (0 != szDescription[lenPos_1 - 1]) {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                    int usedLen_1 = TdrTypeUtil.cstrlen(szDescription) + 1;
                    if (lenPos_1 != usedLen_1)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

            }

            {
                // Same validated read for szDisplayBonus, the last string before the run of 25
                // ints.
                uint lenPos_1 = 0;
                ret = srcBuf.readUInt32(ref lenPos_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                if (lenPos_1 > srcBuf.getLeftSize()) {
                        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                if ((int)lenPos_1 > szDisplayBonus.GetLength(0)) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                if (1 > lenPos_1) {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                ret = srcBuf.readCString(ref this.szDisplayBonus, (int)lenPos_1);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                        return ret;
                }
                    if (0 != szDisplayBonus[lenPos_1 - 1]) {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                    int usedLen_1 = TdrTypeUtil.cstrlen(szDisplayBonus) + 1;
                    if (lenPos_1 != usedLen_1)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

            }

		        // The remaining 25 fields are plain 4-byte reads, in the same order pack wrote
		        // them.
		        ret = srcBuf.readInt32(ref this.iPerTask);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iSuccessorTask1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iSuccessorTask2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iUnlockConditionID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iUnlockConditionPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iUnlockConditionPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iFinishConditionID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iFinishConditionPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iFinishConditionPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iFinishConditionPara3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        // Bonus triplets are read type, ID, para for groups 1 to 5, mirroring pack.
		        ret = srcBuf.readInt32(ref this.iBonusType1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusID1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusType2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusID2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusType3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusID3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusPara3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusType4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusID4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusPara4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusType5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusID5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusPara5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }
			// Reaching this line means every field was read and checked.
			return ret;
		}

		/// <summary>
		/// Same array check and wrapping as unpack, but delegates to load. usedSize is again set
		/// whether or not load succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null)||(buffer.GetLength(0)==0)||(size>buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			// Selects the fixed-width layout instead of the length-prefixed one.
			TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			// On success this is 31*4 + 4*93 = 496 bytes, provided each readCString consumes
			// exactly its 93-byte slot.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads the fields in the same order as unpack, but every string is a fixed 93-byte block
		/// with no length prefix. No check is made that a zero terminator appears, and none on
		/// content length. Fields are assigned as read, so a failure leaves a partial update.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            // Switches off byte-order conversion on srcBuf before any read. srcBuf is passed by
            // ref and nothing here switches conversion back on, so the setting persists on the
            // caller's buffer after this returns.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Same version clamping as pack and unpack.
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

		        ret = srcBuf.readInt32(ref this.iGroupID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusIcon);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iTaskID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iUnlockDateID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        // Fixed slot width for szTitle, the same as the constructor's capacity.
		        int szTitle_len = 93;

               // Reads the whole 93-byte slot into szTitle, whatever zero bytes it contains.
               // Padding after the content is copied in along with it.
               ret = srcBuf.readCString(ref this.szTitle, szTitle_len);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iSubTaskID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        // szSubTitle also uses a fixed 93-byte slot, read right after iSubTaskID.
		        int szSubTitle_len = 93;

               ret = srcBuf.readCString(ref this.szSubTitle, szSubTitle_len);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iPicID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        // szDescription slot, 93 bytes, with no int before it other than iPicID.
		        int szDescription_len = 93;

               ret = srcBuf.readCString(ref this.szDescription, szDescription_len);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        // szDisplayBonus slot follows szDescription directly. The four slots total 372
		        // bytes.
		        int szDisplayBonus_len = 93;

               ret = srcBuf.readCString(ref this.szDisplayBonus, szDisplayBonus_len);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        // The remaining 25 ints are read exactly as in unpack, apart from the byte-order
		        // setting made above.
		        ret = srcBuf.readInt32(ref this.iPerTask);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iSuccessorTask1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iSuccessorTask2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iUnlockConditionID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iUnlockConditionPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iUnlockConditionPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iFinishConditionID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iFinishConditionPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iFinishConditionPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iFinishConditionPara3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusType1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusID1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusType2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusID2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusType3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusID3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusPara3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusType4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusID4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusPara4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusType5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusID5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = srcBuf.readInt32(ref this.iBonusPara5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }
			// Reaching this line means every read succeeded.
			return ret;
		}

        /// <summary>
        /// Renders the fields into a new TdrVisualBuf and hands back its text. buffer is assigned
        /// even when rendering fails, so the caller gets whatever was produced up to the failing
        /// field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		    TdrVisualBuf destBuf = new TdrVisualBuf();
		    // indent and separator are passed through unchanged to each print call.
		    TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			// Text is taken from the visual buffer after rendering, whether or not rendering
			// succeeded.
			buffer = destBuf.getVisualBuf();
			return ret;

	    }

		/// <summary>
		/// Appends one labelled entry per field, in declaration order, each label being the field
		/// name in brackets. Output stops at the first failed print. The byte strings go through
		/// printString and the ints through printVariable.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		        // "{0:d}" is the .NET decimal integer format, so each int appears as a plain
		        // signed decimal number.
		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iGroupID]", "{0:d}", this.iGroupID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusIcon]", "{0:d}", this.iBonusIcon);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iTaskID]", "{0:d}", this.iTaskID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iUnlockDateID]", "{0:d}", this.iUnlockDateID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        // Strings are passed as raw byte arrays. How bytes after the first zero are
		        // treated is up to printString.
		        ret = TdrBufUtil.printString(ref destBuf, indent, separator, 
"[szTitle]", this.szTitle);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iSubTaskID]", "{0:d}", this.iSubTaskID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printString(ref destBuf, indent, separator, 
"[szSubTitle]", this.szSubTitle);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iPicID]", "{0:d}", this.iPicID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printString(ref destBuf, indent, separator, 
"[szDescription]", this.szDescription);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printString(ref destBuf, indent, separator, 
"[szDisplayBonus]", this.szDisplayBonus);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iPerTask]", "{0:d}", this.iPerTask);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iSuccessorTask1]", "{0:d}", this.iSuccessorTask1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iSuccessorTask2]", "{0:d}", this.iSuccessorTask2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iUnlockConditionID]", "{0:d}", this.iUnlockConditionID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iUnlockConditionPara1]", "{0:d}", this.iUnlockConditionPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iUnlockConditionPara2]", "{0:d}", this.iUnlockConditionPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iFinishConditionID]", "{0:d}", this.iFinishConditionID);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iFinishConditionPara1]", "{0:d}", this.iFinishConditionPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iFinishConditionPara2]", "{0:d}", this.iFinishConditionPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iFinishConditionPara3]", "{0:d}", this.iFinishConditionPara3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        // Bonus triplets are printed in the same type, ID, para order used on the wire.
		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusType1]", "{0:d}", this.iBonusType1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusID1]", "{0:d}", this.iBonusID1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusPara1]", "{0:d}", this.iBonusPara1);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusType2]", "{0:d}", this.iBonusType2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusID2]", "{0:d}", this.iBonusID2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusPara2]", "{0:d}", this.iBonusPara2);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusType3]", "{0:d}", this.iBonusType3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusID3]", "{0:d}", this.iBonusID3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusPara3]", "{0:d}", this.iBonusPara3);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusType4]", "{0:d}", this.iBonusType4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusID4]", "{0:d}", this.iBonusID4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusPara4]", "{0:d}", this.iBonusPara4);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusType5]", "{0:d}", this.iBonusType5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusID5]", "{0:d}", this.iBonusID5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }

		        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
"[iBonusPara5]", "{0:d}", this.iBonusPara5);
		        if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
		                return ret;
		        }
			// Reaching this line means every field was printed.
			return ret;
		}

		/// <summary>
		/// Checks the array the same way as the other byte[] entry points, then asks the TdrReadBuf
		/// overload. sizeInfo is never assigned on any path.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// An invalid array gives TDR_ERR_INVALID_BUFFER_PARAMETER. Otherwise the result is
			// whatever the overload returns.
			if ((buffer == null)||(buffer.GetLength(0)==0)||(size>buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			// No bytes are read by the overload, so the contents of buffer do not affect the
			// result.
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// Ignores srcBuf and sizeInfo and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Callers that branch on this call get this error code for every input.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
    
    }

}
