/*
 * Serializes one daily task record, with an ID, two NUL-terminated text fields, a picture ID, open
 * and level conditions, a finish condition and five bonus triples, through the tsf4g TDR buffer
 * types. pack and unpack share one wire layout in which each string carries a four-byte length
 * prefix that counts its terminator; load reads a different layout where each string fills a fixed
 * 93-byte block with no prefix. Each byte[] overload checks the array, wraps it in a TdrWriteBuf
 * or TdrReadBuf and hands it to the buffer overload, which does the real work field by field and
 * stops at the first error code. visualize prints the same fields as labelled text, and
 * getSizeInfo reports that no size info is set.
 */
using tsf4g_tdr_csharp;namespace RESINFO
{
    public class DailyTaskData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both string fields get 93 bytes, the capacity that pack, unpack and load all test
        /// against, so a stored string holds at most 92 characters plus its terminating zero.
        /// </summary>
        public DailyTaskData ()
        {
            this.szTitle = new byte[93];
            this.szDescription = new byte[93];
        }
        
        /// <summary>
        /// pack, unpack and load all use these two to clamp the requested cutVer; since both are 1,
        /// the usual requests 0, 1 and 7 all end up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        public int iID;
        /// <summary>
        /// Holds the title as a C-style string: the bytes up to the first zero are the text, and
        /// whatever follows it is ignored by pack.
        /// </summary>
        public  byte[] szTitle;
        public int iPicID;
        public  byte[] szDescription;
        public int iOpenConditionID;
        public int iLvCondition;
        public int iFinishCondition1;
        /// <summary>
        /// The bonuses form five Type/ID/Para triples, and every method handles them in the order
        /// Type, ID, Para for triple 1 through triple 5; changing that order in one method alone
        /// breaks the others' layout.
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
        /// Does nothing to the fields and reports success, so a fresh object keeps the zeroed ints
        /// and arrays from the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }
        
        /// <summary>
        /// Checks that the array is non-empty and at least size bytes long before wrapping it; size
        /// is the space the writer may use, not the record length.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf =  new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret =  this.pack(ref destBuf, cutVer);
            // The array and usedSize are set only on success, so after a failed pack the caller's
            // usedSize keeps its old value and any bytes already written are not reported.
            if((ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return ret;
        }
        
        /// <summary>
        /// Writes fields in a fixed order that unpack must mirror exactly: iID, title with prefix,
        /// iPicID, description with prefix, then eighteen ints ending with iBonusPara5.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current", and a request newer than this type knows is also
            // lowered to the current version.
            if(((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = destBuf.writeInt32(this.iID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The length is not known until the string is written, so four bytes are reserved here
            // and their offset saved for the back-patch below.
            int iTitleEntryPos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // iType marks where the string bytes start, so the later subtraction measures only the
            // text and its terminator, not the prefix.
            int iType = destBuf.getUsedSize();
            int iTitlelen = TdrTypeUtil.cstrlen(this.szTitle);
            // A length of 93 would mean no zero byte inside the 93-byte array, leaving no room for
            // the terminator that unpack requires.
            if((iTitlelen >= 93))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // Only the counted characters are written, and the terminator is appended separately
            // on the next line, so stray bytes after the first zero never reach the buffer.
            ret = destBuf.writeCString(this.szTitle, iTitlelen);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(((byte)(0)));
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The stored length includes the terminator: a title "abc" gives cstrlen 3, writes 3
            // bytes plus one zero, and records 4.
            int iTitleLen = (destBuf.getUsedSize() - iType);
            // Back-patches the saved prefix position with that length, without moving the write
            // position, so the next int follows the terminator directly.
            ret = destBuf.writeUInt32(((uint)(iTitleLen)), iTitleEntryPos);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iPicID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The description goes through the same reserve, write, terminate and back-patch steps
            // as the title, with its own saved positions.
            int iDescriptionEntryPos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            int iType2 = destBuf.getUsedSize();
            int iDescriptionlen = TdrTypeUtil.cstrlen(this.szDescription);
            if((iDescriptionlen >= 93))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            ret = destBuf.writeCString(this.szDescription, iDescriptionlen);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(((byte)(0)));
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            int iDescriptionLen = (destBuf.getUsedSize() - iType2);
            ret = destBuf.writeUInt32(((uint)(iDescriptionLen)), iDescriptionEntryPos);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // From here on each field is a plain int32, written in declaration order with no tags,
            // so the reader relies on position alone.
            ret = destBuf.writeInt32(this.iOpenConditionID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iLvCondition);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iFinishCondition1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusType1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusID1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusPara1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusType2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusID2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusPara2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusType3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusID3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusPara3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusType4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusID4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusPara4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusType5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusID5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(this.iBonusPara5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // Reaching here means every write succeeded, so ret still holds the no-error code.
            return ret;
        }
        
        /// <summary>
        /// Unlike the pack wrapper, usedSize is set even on failure, telling the caller how far the
        /// read got before it stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf =  new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret =  this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Reads straight into the fields, so an error partway leaves the earlier fields holding
        /// new values and the rest holding old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readInt32(ref this.iID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // Reads the four-byte prefix that pack wrote, which counts the string bytes and their
            // terminator together.
            uint iSztitlelen = 0;
            ret = srcBuf.readUInt32(ref iSztitlelen);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // Rejects a prefix that claims more bytes than remain in the buffer before any string
            // bytes are copied.
            if(((iSztitlelen) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            // A prefix larger than the 93-byte field is refused, so the copy below cannot run past
            // szTitle.
            if((((int)(iSztitlelen)) > this.szTitle.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // A length of zero is refused because even an empty string needs its terminator, and
            // the index check below reads element length minus one.
            if(((1) > iSztitlelen))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            // Copies exactly the prefixed number of bytes into the start of szTitle; bytes past
            // that count keep whatever the array held before.
            ret = srcBuf.readCString(ref this.szTitle, ((int)(iSztitlelen)));
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The last copied byte must be the terminator; a prefix of 4 over the bytes "abcd"
            // fails here.
            if((this.szTitle[(iSztitlelen - 1)] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // Also demands that the first zero is the last byte: a prefix of 4 over "ab" followed
            // by two zeros gives cstrlen 2, plus 1 is 3, not 4, and fails.
            int strLen = (TdrTypeUtil.cstrlen(this.szTitle) + 1);
            if(((iSztitlelen) != strLen))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            ret = srcBuf.readInt32(ref this.iPicID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The description prefix goes through the same bounds, minimum and terminator checks
            // as the title.
            uint iSzdescriptionlen = 0;
            ret = srcBuf.readUInt32(ref iSzdescriptionlen);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            if(((iSzdescriptionlen) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if((((int)(iSzdescriptionlen)) > this.szDescription.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            if(((1) > iSzdescriptionlen))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            ret = srcBuf.readCString(ref this.szDescription, ((int)(iSzdescriptionlen)));
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            if((this.szDescription[(iSzdescriptionlen - 1)] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int strLen2 = (TdrTypeUtil.cstrlen(this.szDescription) + 1);
            if(((iSzdescriptionlen) != strLen2))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The remaining eighteen ints are read in the same order pack wrote them.
            ret = srcBuf.readInt32(ref this.iOpenConditionID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iLvCondition);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iFinishCondition1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusType1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusID1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusPara1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusType2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusID2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusPara2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusType3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusID3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusPara3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusType4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusID4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusPara4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusType5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusID5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusPara5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            return ret;
        }
        
        /// <summary>
        /// Has the same array checks as the unpack wrapper, and also reports usedSize whether or
        /// not the load succeeded.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf =  new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret =  this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Reads a fixed-size layout: iID, 93 title bytes, iPicID, 93 description bytes and
        /// eighteen ints, which comes to 266 bytes with four-byte ints and no length prefixes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Calls disableEndian on the buffer before any read, which unpack does not do, so the
            // same bytes can decode differently here.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if(((cutVer == 0) || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readInt32(ref this.iID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            {
                // The title is read as a full 93-byte block whatever its content, so a shorter
                // string must be padded out to 93 bytes in the source.
                int iCount = 93;
                ret =  srcBuf.readCString(ref this.szTitle, iCount);
                if((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            
            ret = srcBuf.readInt32(ref this.iPicID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }

            {
                // Unlike unpack, neither string block is checked for a terminator here, so
                // szDescription may end up with no zero byte.
                int iCount = 93;
                ret =  srcBuf.readCString(ref this.szDescription, iCount);
                if((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            
            // The trailing ints follow the same order as in pack and unpack, only after the
            // fixed-width strings.
            ret = srcBuf.readInt32(ref this.iOpenConditionID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iLvCondition);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iFinishCondition1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusType1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusID1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusPara1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusType2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusID2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusPara2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusType3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusID3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusPara3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusType4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusID4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusPara4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusType5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusID5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.iBonusPara5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            return ret;
        }
        
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it into buffer whether or not
        /// printing succeeded, so a failure still returns the partial text.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf =  new TdrVisualBuf();
            TdrError.ErrorType ret =  this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        /// <summary>
        /// Prints one labelled entry per field, in the same order as pack, passing indent and
        /// separator through unchanged.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Integer fields are printed with the "{0:d}" decimal format.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // The byte arrays go through printString, not printVariable, so they are printed as
            // text.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", this.szTitle);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPicID]", "{0:d}", this.iPicID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", this.szDescription);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOpenConditionID]", "{0:d}", this.iOpenConditionID);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLvCondition]", "{0:d}", this.iLvCondition);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishCondition1]", "{0:d}", this.iFinishCondition1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType1]", "{0:d}", this.iBonusType1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID1]", "{0:d}", this.iBonusID1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara1]", "{0:d}", this.iBonusPara1);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType2]", "{0:d}", this.iBonusType2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID2]", "{0:d}", this.iBonusID2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara2]", "{0:d}", this.iBonusPara2);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType3]", "{0:d}", this.iBonusType3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID3]", "{0:d}", this.iBonusID3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara3]", "{0:d}", this.iBonusPara3);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType4]", "{0:d}", this.iBonusType4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID4]", "{0:d}", this.iBonusID4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara4]", "{0:d}", this.iBonusPara4);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType5]", "{0:d}", this.iBonusType5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID5]", "{0:d}", this.iBonusID5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            // Prints the last bonus triple's parameter; no error is reported after it, so the last
            // ret is returned.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara5]", "{0:d}", this.iBonusPara5);
            if((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            
            return ret;
        }
        
        /// <summary>
        /// Indexes buffer with no null test, unlike the other wrappers, then defers to the
        /// TdrReadBuf overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // The result depends only on the overload below, so a valid buffer still yields the
            // not-set error code.
            TdrReadBuf tempSrcBuf = new TdrReadBuf(ref buffer, (int)size);
            TdrError.ErrorType ret = this.getSizeInfo(tempSrcBuf, ref sizeInfo);
            
            return ret;
        }
        
        /// <summary>
        /// Returns the not-set error code for every input and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {   
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
