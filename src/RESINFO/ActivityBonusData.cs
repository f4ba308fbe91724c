/*
 * Turns one reward record into bytes and back with the tsf4g TDR buffers, and renders it as text.
 * The record holds four ints, a zero-terminated string, fifteen ints and a second zero-terminated
 * string, and every method handles them in that fixed order. pack and unpack share one layout in
 * which each string carries a 4-byte length prefix. load reads a different layout, with each
 * string as a fixed 93-byte block and no prefix. Each byte[] overload only checks the caller's
 * array, wraps it in a TDR buffer and hands off to the buffer overload. Every step stops at the
 * first non-success error code and returns it, leaving any fields already read overwritten.
 */
using tsf4g_tdr_csharp;

namespace RESINFO {
    /// <summary>
    /// Implements the TDR interface, so callers drive it through construct, pack, unpack, load,
    /// visualize and getSizeInfo. Every method reports failure through a TdrError.ErrorType code
    /// rather than by throwing.
    /// </summary>
    public class ActivityBonusData : tsf4g_csharp_interface {
        /// <summary>
        /// Gives both string fields a 93-byte array up front. unpack and load read into these same
        /// arrays, and unpack checks lengths against their actual size, so replacing them with
        /// shorter arrays narrows what unpack will accept.
        /// </summary>
        public ActivityBonusData() {
            szDesc = new byte[93];
            szParameter1 = new byte[93];
            return ;
        }
        /// <summary>
        /// The four ints here come first on the wire in this order, before szDesc, in pack, unpack,
        /// load and visualize alike.
        /// </summary>
        public int iActivityID;
        public int iGroupID;
        public int iMailID;
        public int iCount;
        /// <summary>
        /// Holds a zero-terminated byte string in a 93-byte array. pack rejects text of 93 or more
        /// bytes before the first zero byte, so at most 92 text bytes plus the terminator are sent.
        /// </summary>
        public byte[] szDesc;
        /// <summary>
        /// The fifteen iStuff fields below go on the wire as five groups of type, ID and num, in
        /// numeric order from 1 to 5, between the two strings.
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
        public int iStuffType4;
        public int iStuffID4;
        public int iStuffNum4;
        public int iStuffType5;
        public int iStuffID5;
        public int iStuffNum5;
        /// <summary>
        /// The second string follows the same 93-byte, zero-terminated rules as szDesc and is
        /// always the last item written or read.
        /// </summary>
        public byte[] szParameter1;
        /// <summary>
        /// Both version constants are 1. Every method that takes cutVer turns 0, or any value above
        /// CURRVERSION, into CURRVERSION, and then rejects any value below BASEVERSION. For
        /// example, 0 and 5 both become 1, and 1 stays 1.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;
        /// <summary>
        /// Returns success without touching any field, so the state set up by the constructor is
        /// what you get.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Fails up front if the array is null or empty, or if size exceeds its length. Otherwise
        /// it packs into at most size bytes starting at the array's beginning.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The write buffer takes the caller's array by ref, and all reserve and write calls
            // below go through it.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                // Only on success are buffer and usedSize handed back to the caller. If packing
                // fails, usedSize keeps its old value and the buffer variable is not reassigned.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes the fields in declaration order. Each int is written with writeInt32. Each string
        /// gets a 4-byte placeholder, then its text bytes, then a zero byte, and finally the
        /// placeholder is filled in with the count of bytes written after it. The version check
        /// runs before any write, so a rejected cutVer leaves destBuf unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes cutVer before any data is written. Because both constants are 1, every
            // value ends up as 1 here.
            if ((((uint)0 == cutVer) || (ActivityBonusData.CURRVERSION < cutVer))) {
                cutVer = ActivityBonusData.CURRVERSION;
            }
            if ((ActivityBonusData.BASEVERSION > cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Every write is checked, and the first failure is returned as is. Bytes already
            // written stay in destBuf, and nothing is rolled back.
            iRet = destBuf.writeInt32(this.iActivityID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iGroupID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iMailID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // Records where the length prefix will go, because its value is known only after the
            // string has been written.
            int szDesclenPos = destBuf.getUsedSize();
            // Skips 4 bytes now so the string bytes land after the prefix. The later writeUInt32
            // at szDesclenPos fills in this gap.
            iRet = destBuf.reserve(4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            int szDescPos = destBuf.getUsedSize();
            // Counts the bytes before the first zero in szDesc. This count, not the 93-byte array
            // size, decides how many bytes are sent.
            uint szDescCurrUsedSize = (uint)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDesc);
            // A count of 93 or more would leave no room for the terminator within 93 bytes, so
            // packing stops with TDR_ERR_STR_LEN_TOO_BIG. For example, 92 passes and 93 fails.
            if (szDescCurrUsedSize >= 93) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Writes only the counted text bytes. The terminator is added on its own by the next
            // write, so the wire always carries exactly one zero after the text.
            iRet = destBuf.writeCString(this.szDesc, (int)szDescCurrUsedSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // This trailing zero is what unpack later expects as the last byte of the
            // length-prefixed block.
            iRet = destBuf.writeUInt8((byte)0);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // The prefix value is measured from the buffer itself, so it equals text length plus
            // one. For "abc" the count is 3, 4 bytes are written, and the prefix is 4, which makes
            // 8 bytes in total for this string.
            uint szDesclenLen = (uint)(destBuf.getUsedSize() - szDescPos);
            // Writes the length at the reserved offset without moving the write position, so the
            // next int follows straight after the terminator.
            iRet = destBuf.writeUInt32(szDesclenLen, szDesclenPos);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // The stuff groups go out as type, ID and num for slot 1, then slots 2 to 5, and
            // unpack and load read them back in this same order.
            iRet = destBuf.writeInt32(this.iStuffType1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffID1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffNum1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffType2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffID2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffNum2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffType3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffID3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffNum3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffType4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffID4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffNum4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffType5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffID5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeInt32(this.iStuffNum5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // Same prefix-reserve-write-backfill pattern as szDesc, applied to the final string.
            int szParameter1lenPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            int szParameter1Pos = destBuf.getUsedSize();
            // The same 93-byte limit applies here, checked against the hard-coded 93 rather than
            // the array's actual length.
            uint szParameter1CurrUsedSize = (uint)tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szParameter1);
            if (szParameter1CurrUsedSize >= 93) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szParameter1, (int)szParameter1CurrUsedSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)0);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // For an empty szParameter1, 0 text bytes plus the terminator make the prefix 1, which
            // is the smallest value unpack accepts.
            uint szParameter1lenLen = (uint)(destBuf.getUsedSize() - szParameter1Pos);
            iRet = destBuf.writeUInt32(szParameter1lenLen, szParameter1lenPos);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // Reaching here means every write succeeded, so this returns TDR_NO_ERROR.
            return iRet;
        }
        /// <summary>
        /// Uses the same buffer argument checks as pack. It reads at most size bytes from the start
        /// of the array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking failed. It then shows how far reading got before
            // the error, which is different from pack.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reverses pack field by field. For each string it reads the 4-byte length, checks it
        /// against the bytes left and the array size, reads that many bytes, and then checks that
        /// they form exactly one zero-terminated string.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes cutVer the same way as pack. The value is not used again after the check.
            if ((((uint)0 == cutVer) || (ActivityBonusData.CURRVERSION < cutVer))) {
                cutVer = ActivityBonusData.CURRVERSION;
            }
            if ((ActivityBonusData.BASEVERSION > cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads straight into the fields. A failure partway through leaves the earlier fields
            // replaced and the later ones untouched.
            iRet = srcBuf.readInt32(ref this.iActivityID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iGroupID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iMailID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // Holds the length prefix that pack wrote, which is the text length plus one for the
            // terminator.
            uint szDesclenCurrUsedSize = 0;
            iRet = srcBuf.readUInt32(ref szDesclenCurrUsedSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // Rejects a prefix larger than what remains to be read before any bytes are copied,
            // returning TDR_ERR_SHORT_BUF_FOR_READ.
            if ((szDesclenCurrUsedSize > srcBuf.getLeftSize())) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Rejects a prefix longer than szDesc's array, 93 after construction. The cast to int
            // turns prefixes of 2^31 or more into negative numbers, but those have already failed
            // the check just above whenever the bytes left are below 2^31.
            if (((int)szDesclenCurrUsedSize > this.szDesc.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A zero prefix cannot hold even the terminator and is refused. This also keeps the
            // index on the terminator check below from going to -1.
            if ((1 > szDesclenCurrUsedSize)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Copies exactly the prefix number of bytes into the start of szDesc.
            iRet = srcBuf.readCString(ref this.szDesc, (int)szDesclenCurrUsedSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // The last byte read must be the zero that pack appends. For example, a prefix of 4
            // with bytes "abcd" fails here with TDR_ERR_STR_LEN_CONFLICT.
            if ((0 != this.szDesc[((int)(szDesclenCurrUsedSize - 1))])) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Recomputes the length from the first zero byte. If the prefix and this value
            // disagree, there was an earlier zero inside the block. For example, a prefix of 4
            // with bytes "a", 0, "c", 0 gives 1 + 1 = 2, which is not 4, so it is a conflict.
            int szDescCurrUsedSize = ((int)((tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDesc) + 1)));
            if (((int)(szDesclenCurrUsedSize) != szDescCurrUsedSize)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The stuff groups are read in the same slot order that pack used to write them.
            iRet = srcBuf.readInt32(ref this.iStuffType1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffID1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffNum1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffType2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffID2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffNum2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffType3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffID3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffNum3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffType4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffID4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffNum4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffType5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffID5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffNum5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // The second string goes through the same prefix, bounds, terminator and length-match
            // checks as szDesc, against szParameter1's own array length.
            uint szParameter1lenCurrUsedSize = 0;
            iRet = srcBuf.readUInt32(ref szParameter1lenCurrUsedSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            if ((szParameter1lenCurrUsedSize > srcBuf.getLeftSize())) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int)szParameter1lenCurrUsedSize > this.szParameter1.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((1 > szParameter1lenCurrUsedSize)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szParameter1, (int)szParameter1lenCurrUsedSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // As for szDesc, the byte at prefix minus one must be zero. The earlier check that the
            // prefix is at least 1 keeps this index at 0 or above.
            if ((0 != this.szParameter1[((int)(szParameter1lenCurrUsedSize - 1))])) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szParameter1CurrUsedSize = ((int)((tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szParameter1) + 1)));
            if (((int)(szParameter1lenCurrUsedSize) != szParameter1CurrUsedSize)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Reaching here means every field was read and both strings passed their checks.
            return iRet;
        }
        /// <summary>
        /// Wraps the caller's array the same way as unpack and likewise reports usedSize whether or
        /// not load succeeded.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((null == buffer) || (0 == buffer.GetLength(0))) || (size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            // For a successful load the used size is 4 × 4 + 93 + 15 × 4 + 93 = 262 bytes,
            // assuming each int is read as 4 bytes and each string as exactly 93.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads a fixed-width layout. The ints come in the same order as in unpack, but each
        /// string is read as a 93-byte block with no length prefix, and there is no check on
        /// terminators or zero positions.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            // Called on the buffer before any read, which unpack never does. Whatever setting it
            // changes applies to every read that follows, including the version check.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((((uint)0 == cutVer) || (ActivityBonusData.CURRVERSION < cutVer))) {
                cutVer = ActivityBonusData.CURRVERSION;
            }
            if ((ActivityBonusData.BASEVERSION > cutVer)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref this.iActivityID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iGroupID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iMailID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // Always asks for 93 bytes whatever text is inside, so the next int is read from 93
            // bytes past the start of this string.
            int szDesclenCurrUsedSize = 93;
            iRet = srcBuf.readCString(ref this.szDesc, szDesclenCurrUsedSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffType1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffID1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffNum1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffType2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffID2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffNum2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffType3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffID3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffNum3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffType4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffID4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffNum4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffType5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffID5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref this.iStuffNum5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // Same fixed 93-byte read for the last string. Bytes after the first zero in the block
            // are copied into szParameter1 as they are.
            int szParameter1lenCurrUsedSize = 93;
            iRet = srcBuf.readCString(ref this.szParameter1, szParameter1lenCurrUsedSize);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // Returns the result of the last string read, which is TDR_NO_ERROR if every read
            // succeeded.
            return iRet;
        }
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it out to buffer, whatever the
        /// result.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // Because this assignment does not depend on iRet, a failure partway through still
            // returns the lines produced up to that point.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints one entry per field, in the same order as pack, each labelled with the field's
        /// name in brackets. The indent and separator values are passed through unchanged to every
        /// print call.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Ints use the "{0:d}" format, so values appear as plain signed decimals, for example
            // -5 or 1200.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivityID]", "{0:d}", this.iActivityID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupID]", "{0:d}", this.iGroupID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMailID]", "{0:d}", this.iMailID);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", this.iCount);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // Strings go through printString instead of the "{0:d}" path, with the whole byte
            // array passed in.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffType1]", "{0:d}", this.iStuffType1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffID1]", "{0:d}", this.iStuffID1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffNum1]", "{0:d}", this.iStuffNum1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffType2]", "{0:d}", this.iStuffType2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffID2]", "{0:d}", this.iStuffID2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffNum2]", "{0:d}", this.iStuffNum2);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffType3]", "{0:d}", this.iStuffType3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffID3]", "{0:d}", this.iStuffID3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffNum3]", "{0:d}", this.iStuffNum3);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffType4]", "{0:d}", this.iStuffType4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffID4]", "{0:d}", this.iStuffID4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffNum4]", "{0:d}", this.iStuffNum4);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffType5]", "{0:d}", this.iStuffType5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffID5]", "{0:d}", this.iStuffID5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStuffNum5]", "{0:d}", this.iStuffNum5);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            // The last printed entry, and the last field in every other method too.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szParameter1]", this.szParameter1);
            if ((tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)) {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Unlike the other byte[] overloads, this does not test buffer for null before reading its
        /// length. It checks only that the array is non-empty and that size fits within it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never reads srcBuf or writes sizeInfo,
        /// so callers cannot get a size from this record.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
