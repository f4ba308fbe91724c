/*
 * Holds one record of seven 32-bit integers and six fixed-capacity NUL-terminated byte strings,
 * and converts it between memory and bytes through the tsf4g TDR buffer types. pack writes every
 * field in declaration order and gives each string a 4-byte length prefix, filled in after the
 * string and its terminator are written. unpack reads that same layout back and checks each length
 * against the remaining input, the field's capacity and where the terminator really sits. load
 * reads a different, fixed-width layout in which each string takes its full capacity with no
 * prefix, and visualize renders every field as labelled text. Each byte[]-based overload checks
 * the caller's array, wraps it in a buffer and forwards to the buffer-based overload, and every
 * method stops at the first non-success status and returns it.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// The field order below is the order in which pack, unpack, load and visualize handle the
    /// fields, so reordering or inserting a field must be done in all four methods together or
    /// packed data will no longer read back.
    /// </summary>
    public class ActivitySettingData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read as a signed 32-bit integer; with iIndexID and iGroupID it opens both
        /// the packed and the loaded layout, ahead of any string.
        /// </summary>
        public int iActivityID = 0;
        public int iIndexID = 0;
        public int iGroupID = 0;
        /// <summary>
        /// Holds a NUL-terminated string in 93 bytes. pack checks against the literal 93, allowing
        /// at most 92 characters before the terminator, while unpack checks against this array's
        /// actual length, so assigning an array of another size makes the two limits differ.
        /// </summary>
        public byte[] szTitle = new byte[93];
        /// <summary>
        /// Same scheme as szTitle with a 2048-byte capacity, so pack allows at most 2047 characters
        /// before the terminator.
        /// </summary>
        public byte[] szContent = new byte[2048];
        /// <summary>
        /// 93-byte NUL-terminated field handled exactly like szTitle.
        /// </summary>
        public byte[] szTime = new byte[93];
        /// <summary>
        /// 93-byte NUL-terminated field handled exactly like szTitle.
        /// </summary>
        public byte[] szPicture = new byte[93];
        public int iLabel = 0;
        public int iPageMode = 0;
        public int iPermanent = 0;
        /// <summary>
        /// 93-byte NUL-terminated field handled exactly like szTitle; it sits between iPermanent
        /// and iFresh in every layout.
        /// </summary>
        public byte[] szJumpPage = new byte[93];
        public int iFresh = 0;
        /// <summary>
        /// 2048-byte NUL-terminated field, handled like szContent; it is the last field in every
        /// layout.
        /// </summary>
        public byte[] szHelp = new byte[2048];
        /// <summary>
        /// Both version constants are 1. Because pack, unpack and load replace a cutVer of 0 or
        /// above CURRVERSION with CURRVERSION, the working cut version is always 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Touches no field and only reports success, so calling it on a reused instance keeps the
        /// values the instance already holds.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before any write. buffer
        /// and usedSize are updated only when packing succeeds, so on failure usedSize keeps
        /// whatever value the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer,size);
        
            TdrError.ErrorType iRet = pack(ref hostWriteBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer is reassigned from the write buffer's start, so after success the
                // caller's reference points at whatever array the write buffer reports.
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }
        
            return iRet;
        }

        /// <summary>
        /// Emits the fields in declaration order. Int fields go straight out through writeInt32,
        /// while each string uses the reserve, write, terminate and back-fill sequence that begins
        /// below.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; for example 0 becomes 1 and
            // 5 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iActivityID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = destBuf.writeInt32(iIndexID);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = destBuf.writeInt32(iGroupID);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Records where szTitle's 4-byte length prefix starts (tmp_1), reserves those 4 bytes,
            // then records where the string bytes start (tmp_2). The prefix is filled in only
            // after the string is written, once its length is known.
            int tmp_1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int tmp_2 = destBuf.getUsedSize();
        
            {
                int src_len = TdrTypeUtil.cstrlen(szTitle);
                // The limit is one less than 93 so the terminator still fits: 92 characters pass
                // and 93 return TDR_ERR_STR_LEN_TOO_BIG. At that point the 4 prefix bytes are
                // already reserved but no string byte has been written.
                if (src_len >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
        
                // cstrlen counts bytes up to the first zero, so anything after an embedded zero in
                // szTitle is not sent.
                iRet = destBuf.writeCString(szTitle,src_len);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            {
                // The terminator is written separately because writeCString is given src_len, the
                // count without it; unpack rejects a string whose last byte is not zero.
                iRet = destBuf.writeUInt8(0);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            // Worked example: szTitle "abc" gives src_len 3, and three bytes plus the terminator
            // make tmp_3 = 4. That 4 goes into the slot reserved at offset tmp_1, so the prefix
            // counts the terminator, as unpack expects.
            uint tmp_3 = (uint)(destBuf.getUsedSize() - tmp_2);
            iRet = destBuf.writeUInt32(tmp_3,tmp_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Same prefix, data, terminator and back-fill sequence as szTitle, for szContent with
            // its 2047-character limit.
            tmp_1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            tmp_2 = destBuf.getUsedSize();
        
            {
                int src_len = TdrTypeUtil.cstrlen(szContent);
                if (src_len >= 2048)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
        
                iRet = destBuf.writeCString(szContent,src_len);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            {
                iRet = destBuf.writeUInt8(0);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            tmp_3 = (uint)(destBuf.getUsedSize() - tmp_2);
            iRet = destBuf.writeUInt32(tmp_3,tmp_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Same sequence for szTime, limit 92 characters.
            tmp_1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            tmp_2 = destBuf.getUsedSize();
        
            {
                int src_len = TdrTypeUtil.cstrlen(szTime);
                if (src_len >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
        
                iRet = destBuf.writeCString(szTime,src_len);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            {
                iRet = destBuf.writeUInt8(0);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            tmp_3 = (uint)(destBuf.getUsedSize() - tmp_2);
            iRet = destBuf.writeUInt32(tmp_3,tmp_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Same sequence for szPicture, limit 92 characters.
            tmp_1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            tmp_2 = destBuf.getUsedSize();
        
            {
                int src_len = TdrTypeUtil.cstrlen(szPicture);
                if (src_len >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
        
                iRet = destBuf.writeCString(szPicture,src_len);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            {
                iRet = destBuf.writeUInt8(0);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            tmp_3 = (uint)(destBuf.getUsedSize() - tmp_2);
            iRet = destBuf.writeUInt32(tmp_3,tmp_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                // Three ints follow the first four strings. Their place between szPicture and
                // szJumpPage must match the reads in unpack and load.
                iRet = destBuf.writeInt32(iLabel);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = destBuf.writeInt32(iPageMode);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = destBuf.writeInt32(iPermanent);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Same sequence for szJumpPage, limit 92 characters.
            tmp_1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            tmp_2 = destBuf.getUsedSize();
        
            {
                int src_len = TdrTypeUtil.cstrlen(szJumpPage);
                if (src_len >= 93)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
        
                iRet = destBuf.writeCString(szJumpPage,src_len);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            {
                iRet = destBuf.writeUInt8(0);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            tmp_3 = (uint)(destBuf.getUsedSize() - tmp_2);
            iRet = destBuf.writeUInt32(tmp_3,tmp_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                // iFresh sits between szJumpPage and szHelp in the layout.
                iRet = destBuf.writeInt32(iFresh);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Same sequence for szHelp, limit 2047 characters; this is the last field written.
            tmp_1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            tmp_2 = destBuf.getUsedSize();
        
            {
                int src_len = TdrTypeUtil.cstrlen(szHelp);
                if (src_len >= 2048)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
        
                iRet = destBuf.writeCString(szHelp,src_len);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            {
                iRet = destBuf.writeUInt8(0);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            tmp_3 = (uint)(destBuf.getUsedSize() - tmp_2);
            iRet = destBuf.writeUInt32(tmp_3,tmp_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            // iRet is TDR_NO_ERROR here, because every earlier failure has already returned.
            return iRet;
        }

        /// <summary>
        /// usedSize is set from the read buffer whether or not unpacking succeeded, unlike pack, so
        /// after a failure it reflects the read buffer's position when reading stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        
            TdrError.ErrorType iRet = unpack(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();
        
            return iRet;
        }

        /// <summary>
        /// Reads the layout pack writes and overwrites fields in place as it goes. A failure
        /// partway through leaves earlier fields updated and later ones with their old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iActivityID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = srcBuf.readInt32(ref iIndexID);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = srcBuf.readInt32(ref iGroupID);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // Each string is read as a 4-byte length followed by that many bytes, and the length
            // includes the terminator, as pack writes it.
            uint szTitle_len = 0;
            iRet = srcBuf.readUInt32(ref szTitle_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The length is checked against the unread input first, so a corrupt prefix such as
            // 1000000 fails with TDR_ERR_SHORT_BUF_FOR_READ before any string bytes are read.
            if (szTitle_len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
        
            // The cap is the real array length, not a literal, so with the 93-byte default a
            // length of up to 93, terminator included, is accepted.
            if ((int)szTitle_len > szTitle.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            // A zero length is rejected because the terminator alone needs one byte; this also
            // keeps the index szTitle_len-1 below in range.
            if (1 > szTitle_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
        
            iRet = srcBuf.readCString(ref szTitle, (int)szTitle_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The last byte read must be zero, or the length prefix and the string disagree.
            if(0 != szTitle[szTitle_len-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            // cstrlen stops at the first zero, so this catches an embedded zero. For length 4 with
            // bytes 'a', 0, 'b', 0, cstrlen gives 1, strLen is 2, and the result is
            // TDR_ERR_STR_LEN_CONFLICT.
            int szTitle_strLen = TdrTypeUtil.cstrlen(szTitle) + 1;
            if (szTitle_len != szTitle_strLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            // szContent gets the same five checks as szTitle, capped by its 2048-byte array.
            uint szContent_len = 0;
            iRet = srcBuf.readUInt32(ref szContent_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if (szContent_len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
        
            if ((int)szContent_len > szContent.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            if (1 > szContent_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
        
            iRet = srcBuf.readCString(ref szContent, (int)szContent_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if(0 != szContent[szContent_len-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            int szContent_strLen = TdrTypeUtil.cstrlen(szContent) + 1;
            if (szContent_len != szContent_strLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            // szTime gets the same checks, capped by its array length.
            uint szTime_len = 0;
            iRet = srcBuf.readUInt32(ref szTime_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if (szTime_len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
        
            if ((int)szTime_len > szTime.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            if (1 > szTime_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
        
            iRet = srcBuf.readCString(ref szTime, (int)szTime_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if(0 != szTime[szTime_len-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            int szTime_strLen = TdrTypeUtil.cstrlen(szTime) + 1;
            if (szTime_len != szTime_strLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            // szPicture gets the same checks, capped by its array length.
            uint szPicture_len = 0;
            iRet = srcBuf.readUInt32(ref szPicture_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if (szPicture_len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
        
            if ((int)szPicture_len > szPicture.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            if (1 > szPicture_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
        
            iRet = srcBuf.readCString(ref szPicture, (int)szPicture_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if(0 != szPicture[szPicture_len-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            int szPicture_strLen = TdrTypeUtil.cstrlen(szPicture) + 1;
            if (szPicture_len != szPicture_strLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            {
                // The three ints between szPicture and szJumpPage are read in the order pack wrote
                // them.
                iRet = srcBuf.readInt32(ref iLabel);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = srcBuf.readInt32(ref iPageMode);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = srcBuf.readInt32(ref iPermanent);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // szJumpPage gets the same checks, capped by its array length.
            uint szJumpPage_len = 0;
            iRet = srcBuf.readUInt32(ref szJumpPage_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if (szJumpPage_len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
        
            if ((int)szJumpPage_len > szJumpPage.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            if (1 > szJumpPage_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
        
            iRet = srcBuf.readCString(ref szJumpPage, (int)szJumpPage_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if(0 != szJumpPage[szJumpPage_len-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            int szJumpPage_strLen = TdrTypeUtil.cstrlen(szJumpPage) + 1;
            if (szJumpPage_len != szJumpPage_strLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            {
                // iFresh is read between szJumpPage and szHelp, matching pack.
                iRet = srcBuf.readInt32(ref iFresh);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // szHelp gets the same checks, capped by its 2048-byte array; it is the last field
            // read.
            uint szHelp_len = 0;
            iRet = srcBuf.readUInt32(ref szHelp_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if (szHelp_len > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
        
            if ((int)szHelp_len > szHelp.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        
            if (1 > szHelp_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
        
            iRet = srcBuf.readCString(ref szHelp, (int)szHelp_len);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            if(0 != szHelp[szHelp_len-1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
            int szHelp_strLen = TdrTypeUtil.cstrlen(szHelp) + 1;
            if (szHelp_len != szHelp_strLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        
        
            // Reaching here means every field passed its checks, so iRet is TDR_NO_ERROR.
            return iRet;
        }

        /// <summary>
        /// As with unpack, usedSize is assigned even when load fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        
            TdrError.ErrorType iRet = load(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();
        
            return iRet;
        }

        /// <summary>
        /// Reads a fixed-width layout, not the prefixed one unpack reads: each string is read with
        /// its full capacity as the size. If each readCString consumes the size it is given, a full
        /// record is 7 ints × 4 = 28 bytes plus 4 × 93 + 2 × 2048 = 4468 string bytes, 4496 bytes
        /// in all.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on srcBuf before any read, so every integer in this layout
            // is read in that mode. The buffer is passed by ref, so the call acts on the caller's
            // buffer object.
            srcBuf.disableEndian();
        
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            {
                iRet = srcBuf.readInt32(ref iActivityID);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = srcBuf.readInt32(ref iIndexID);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = srcBuf.readInt32(ref iGroupID);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                // The size is the literal 93, not the array length. Unlike unpack, no terminator
                // or length-consistency check follows, so szTitle is kept as read.
                int szTitle_size = 93;
                iRet = srcBuf.readCString(ref szTitle, szTitle_size);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                // szContent is read with its full 2048-byte width and no terminator check.
                int szContent_size = 2048;
                iRet = srcBuf.readCString(ref szContent, szContent_size);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                // szTime is read with its full 93-byte width and no terminator check.
                int szTime_size = 93;
                iRet = srcBuf.readCString(ref szTime, szTime_size);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                // szPicture is read with its full 93-byte width and no terminator check.
                int szPicture_size = 93;
                iRet = srcBuf.readCString(ref szPicture, szPicture_size);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                // The three ints follow szPicture in this layout too, in the same order as pack
                // and unpack.
                iRet = srcBuf.readInt32(ref iLabel);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = srcBuf.readInt32(ref iPageMode);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                iRet = srcBuf.readInt32(ref iPermanent);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                // szJumpPage is read with its full 93-byte width and no terminator check.
                int szJumpPage_size = 93;
                iRet = srcBuf.readCString(ref szJumpPage, szJumpPage_size);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                // iFresh sits between szJumpPage and szHelp here as well.
                iRet = srcBuf.readInt32(ref iFresh);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            {
                // szHelp is read with its full 2048-byte width; it is the last field read.
                int szHelp_size = 2048;
                iRet = srcBuf.readCString(ref szHelp, szHelp_size);
            }
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            return iRet;
        }

        /// <summary>
        /// Each call builds a new TdrVisualBuf, and buffer receives its text even when an error
        /// stopped output partway, so the caller may get a partial listing along with the error
        /// status.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
        
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
            buffer = destBuf.getVisualBuf();
        
            return iRet;
        }

        /// <summary>
        /// Prints the fields in declaration order. Integers use the "{0:d}" decimal format and byte
        /// strings go through printString, each labelled with its bracketed field name; indent and
        /// separator are passed unchanged to every call.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        
            iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iActivityID]", "{0:d}", iActivityID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iIndexID]", "{0:d}", iIndexID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iGroupID]", "{0:d}", iGroupID);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            // The whole byte array is passed with no length, so how much of it appears in the
            // output is decided inside TdrBufUtil.printString.
            iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szTitle]", szTitle);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szContent]", szContent);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szTime]", szTime);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szPicture]", szPicture);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iLabel]", "{0:d}", iLabel);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iPageMode]", "{0:d}", iPageMode);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iPermanent]", "{0:d}", iPermanent);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szJumpPage]", szJumpPage);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[iFresh]", "{0:d}", iFresh);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = TdrBufUtil.printString(ref destBuf,indent, separator, "[szHelp]", szHelp);
        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
        
            return iRet;
        }

        /// <summary>
        /// An empty array or a size larger than the array yields TDR_ERR_INVALID_BUFFER_PARAMETER.
        /// Otherwise the call forwards to the overload below, which always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        
        
            TdrError.ErrorType iRet = getSizeInfo(hostReadBuf, ref sizeInfo);
        
            return iRet;
        }

        /// <summary>
        /// Reads nothing from srcBuf, leaves sizeInfo as it was, and returns the same status for
        /// every input.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
