/*
 * Converts five fixed 40-byte, zero-terminated strings to and from byte buffers in two layouts.
 * pack writes each string as a 4-byte length followed by its bytes and a closing zero; it reserves
 * the length slot first and fills it in once the string has been written. unpack reads that same
 * layout back and checks each length against the bytes left, the 40-byte field and the position of
 * the terminator. load reads a plain block of 40 bytes per string with no length prefixes. The
 * byte-array overloads wrap the caller's array in a TdrWriteBuf or TdrReadBuf and pass it to the
 * buffer overloads, and every method handles the fields in the order 1 to 5, an order pack and
 * unpack must share.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class BanStrings : tsf4g_csharp_interface
    {
        /// <summary>
        /// The constructor creates each field with 40 bytes. pack refuses a string whose
        /// zero-terminated length reaches 40, because the closing zero would not fit, and unpack
        /// refuses a length prefix larger than the array.
        /// </summary>
        public byte[] szString1; // len = 40 
        public byte[] szString2; // len = 40 
        public byte[] szString3; // len = 40 
        public byte[] szString4; // len = 40 
        public byte[] szString5; // len = 40 

        /// <summary>
        /// pack, unpack and load change a cutVer of 0, or one above CURRVERSION, to CURRVERSION
        /// before comparing it with BASEVERSION. With both set to 1, every cutVer becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The arrays start out zero-filled, so each field reads as a zero-terminated string until
        /// something is written to it.
        /// </summary>
        public BanStrings()
        {
            szString1 = new byte[40];
            szString2 = new byte[40];
            szString3 = new byte[40];
            szString4 = new byte[40];
            szString5 = new byte[40];
        }

        /// <summary>
        /// Returns no error and leaves all five fields as they are; it does not clear them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            return terr;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before building the
        /// write buffer. buffer and usedSize are assigned only on success, so on failure usedSize
        /// keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terr = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == terr)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return terr;
        }

        /// <summary>
        /// The output per string is a 4-byte length plus the string bytes plus one zero. For
        /// example, "abc" becomes the length 4 followed by four bytes, 8 bytes in all. A failure
        /// returns at once, which leaves earlier fields already written to destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > BanStrings.CURRVERSION))
            {
                cutVer = BanStrings.CURRVERSION;
            }

            if (cutVer < BanStrings.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Saves where the length slot begins, so the length can be written there after the
            // string's size is known.
            int varAreaLen_pos = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            // The length is measured from this point, so it counts only the string bytes and the
            // terminator and not the 4-byte slot.
            int varAreaLen_cutpos = destBuf.getUsedSize();
            int valueLen1 = TdrTypeUtil.cstrlen(szString1);
            // cstrlen counts bytes up to the first zero. A value of 39 is the largest allowed, and
            // it packs as a length of 40.
            if (valueLen1 >= 40)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(szString1, valueLen1);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            // writeCString was given only the bytes before the zero, so the terminator is added
            // here as a separate byte.
            terr = destBuf.writeUInt8((byte)'\0');
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            // For "abc" this is 3 string bytes plus 1 terminator, which gives 4.
            int varAreaLen_len1 = destBuf.getUsedSize() - varAreaLen_cutpos;

            // This writes at the saved position, into the slot reserved above, instead of
            // appending at the end of the buffer.
            terr = destBuf.writeUInt32((uint)varAreaLen_len1, varAreaLen_pos);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            // The second string repeats the same steps: reserve the slot, check the length, write
            // the bytes and the zero, then fill in the slot.
            int varAreaLen_pos2 = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int varAreaLen_cutpos2 = destBuf.getUsedSize();
            int valueLen2 = TdrTypeUtil.cstrlen(szString2);
            if (valueLen2 >= 40)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(szString2, valueLen2);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            terr = destBuf.writeUInt8((byte)'\0');
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int varAreaLen_len2 = destBuf.getUsedSize() - varAreaLen_cutpos2;

            terr = destBuf.writeUInt32((uint)varAreaLen_len2, varAreaLen_pos2);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int varAreaLen_pos3 = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int varAreaLen_cutpos3 = destBuf.getUsedSize();
            int valueLen3 = TdrTypeUtil.cstrlen(szString3);
            if (valueLen3 >= 40)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(szString3, valueLen3);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            terr = destBuf.writeUInt8((byte)'\0');
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int varAreaLen_len3 = destBuf.getUsedSize() - varAreaLen_cutpos3;

            terr = destBuf.writeUInt32((uint)varAreaLen_len3, varAreaLen_pos3);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            // The fourth field uses the same reserve-then-fill-in steps, with its own saved
            // positions.
            int varAreaLen_pos4 = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int varAreaLen_cutpos4 = destBuf.getUsedSize();
            int valueLen4 = TdrTypeUtil.cstrlen(szString4);
            if (valueLen4 >= 40)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(szString4, valueLen4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            terr = destBuf.writeUInt8((byte)'\0');
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int varAreaLen_len4 = destBuf.getUsedSize() - varAreaLen_cutpos4;

            terr = destBuf.writeUInt32((uint)varAreaLen_len4, varAreaLen_pos4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            // The last field follows the same pattern. Its length is written only after its bytes,
            // so the slot is filled in last.
            int varAreaLen_pos5 = destBuf.getUsedSize();
            terr = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int varAreaLen_cutpos5 = destBuf.getUsedSize();
            int valueLen5 = TdrTypeUtil.cstrlen(szString5);
            if (valueLen5 >= 40)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            terr = destBuf.writeCString(szString5, valueLen5);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }
            terr = destBuf.writeUInt8((byte)'\0');
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int varAreaLen_len5 = destBuf.getUsedSize() - varAreaLen_cutpos5;

            terr = destBuf.writeUInt32((uint)varAreaLen_len5, varAreaLen_pos5);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            // terr can only be TDR_NO_ERROR here, because every failing step has already returned.
            return terr;
        }

        /// <summary>
        /// Checks the array the same way pack does. Unlike pack, it sets usedSize even when unpack
        /// fails, to the number of bytes consumed up to that point.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return terr;
        }

        /// <summary>
        /// For each field it reads a 4-byte length, checks it, copies that many bytes into the
        /// field and then checks the terminator. It stops at the first error. Fields already read
        /// keep their new contents, and the field being read may already be overwritten when a
        /// later check fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > BanStrings.CURRVERSION))
            {
                cutVer = BanStrings.CURRVERSION;
            }

            if (cutVer < BanStrings.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            uint len1 = 0;
            // The first 4 bytes give the length of the string that follows, including its zero.
            terr = srcBuf.readUInt32(ref len1);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            // Checking the length against the bytes left before reading gives a short-buffer error
            // instead of a partial copy.
            if (len1 > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // A length above 40 would overflow the field. A length of 0 is refused because every
            // packed string has at least its terminator.
            if ((int)len1 > szString1.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (len1 < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Copies exactly len1 bytes into the start of szString1. Bytes after that position
            // keep their earlier values.
            terr = srcBuf.readCString(ref szString1, (int)len1);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            // The last copied byte must be the zero that pack writes after each string.
            if (szString1[len1 - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            {
                int i;
                // The first zero must be the final byte, so a zero earlier in the data is refused.
                // For example, len1 = 4 with the bytes 'a', 0, 'b', 0 gives cstrlen 1, so i = 2,
                // which does not match 4.
                i = TdrTypeUtil.cstrlen(szString1) + 1;
                if (len1 != i)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            // The second field gets the same five checks: the length is read, fits the buffer,
            // fits the field, is at least 1, and ends at the only zero.
            uint len2 = 0;
            terr = srcBuf.readUInt32(ref len2);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if (len2 > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)len2 > szString2.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (len2 < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            terr = srcBuf.readCString(ref szString2, (int)len2);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if (szString2[len2 - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            {
                int i;
                i = TdrTypeUtil.cstrlen(szString2) + 1;
                if (len2 != i)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            uint len3 = 0;
            terr = srcBuf.readUInt32(ref len3);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if (len3 > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)len3 > szString3.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (len3 < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            terr = srcBuf.readCString(ref szString3, (int)len3);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if (szString3[len3 - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            {
                int i;
                i = TdrTypeUtil.cstrlen(szString3) + 1;
                if (len3 != i)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            // The fourth field is validated like the first three, before the read position moves
            // on to the fifth.
            uint len4 = 0;
            terr = srcBuf.readUInt32(ref len4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if (len4 > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)len4 > szString4.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (len4 < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            terr = srcBuf.readCString(ref szString4, (int)len4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if (szString4[len4 - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            {
                int i;
                i = TdrTypeUtil.cstrlen(szString4) + 1;
                if (len4 != i)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            // The last field goes through the same checks. After it, the read position sits just
            // past the fifth terminator.
            uint len5 = 0;
            terr = srcBuf.readUInt32(ref len5);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if (len5 > (uint)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)len5 > szString5.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if (len5 < 1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            terr = srcBuf.readCString(ref szString5, (int)len5);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            if (szString5[len5 - 1] != '\0')
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            {
                int i;
                i = TdrTypeUtil.cstrlen(szString5) + 1;
                if (len5 != i)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }

            // terr is TDR_NO_ERROR here, since every check returns as soon as it fails.
            return terr;
        }

        /// <summary>
        /// Applies the same array checks as unpack and reports the bytes consumed, even when load
        /// fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return terr;
        }

        /// <summary>
        /// Reads a fixed block of 40 bytes per field, 200 bytes in all, with no length prefix and
        /// no terminator check. This layout does not match what pack writes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // srcBuf is passed by ref, so this disableEndian call also affects the buffer the
            // caller holds. It is made before any field is read.
            srcBuf.disableEndian();
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (cutVer > BanStrings.CURRVERSION))
            {
                cutVer = BanStrings.CURRVERSION;
            }

            if (cutVer < BanStrings.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The full width of the field is read, so any bytes after the first zero are copied
            // into the array as well.
            int len1 = 40;
            terr = srcBuf.readCString(ref szString1, len1);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int len2 = 40;
            terr = srcBuf.readCString(ref szString2, len2);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int len3 = 40;
            terr = srcBuf.readCString(ref szString3, len3);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            int len4 = 40;
            terr = srcBuf.readCString(ref szString4, len4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            // The last 40-byte field. If it fails, the first four fields already hold their new
            // bytes.
            int len5 = 40;
            terr = srcBuf.readCString(ref szString5, len5);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            return terr;
        }

        /// <summary>
        /// buffer is assigned whatever text was produced, even when visualize returns an error
        /// partway through.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return terr;
        }

        /// <summary>
        /// Prints each field with a bracketed label, at the given indent, followed by the given
        /// separator, in field order. It stops at the first printString error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

            terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szString1]", szString1);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szString2]", szString2);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szString3]", szString3);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szString4]", szString4);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            terr = TdrBufUtil.printString(ref destBuf, indent, separator, "[szString5]", szString5);
            if (TdrError.ErrorType.TDR_NO_ERROR != terr)
            {
                return terr;
            }

            return terr;
        }

        /// <summary>
        /// An empty array, or a size larger than the array, is refused before the read buffer is
        /// built. Otherwise the result is whatever the buffer overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);

            return terr;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so callers get
        /// the value they passed in back.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
