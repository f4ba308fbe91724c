/*
 * Holds one record of a group ID, a task ID, a 93-byte description string, a finish condition ID
 * with three parameters and five bonus entries of type, ID and parameter, and moves it between the
 * instance and byte or text buffers. pack writes the fields in declaration order, with the
 * description as a 4-byte size, the text bytes and a zero byte; unpack reads that same layout back
 * and cross-checks the size. load reads a different layout in which the description fills a fixed
 * 93 bytes with no size prefix, so the two read paths are not interchangeable. Every byte-array
 * overload checks the array and forwards to its buffer-object overload, and every step stops at
 * the first error code that is not TDR_NO_ERROR. visualize prints one labelled line per field, and
 * getSizeInfo reports no size information.
 */
namespace RESINFO {
    using System.Xml.Schema;
    using tsf4g_tdr_csharp;
    
    
    /// <summary>
    /// All fields are public and have no setters, so callers fill them directly before pack and
    /// read them directly after unpack or load.
    /// </summary>
    public class AllConditionActivity : tsf4g_csharp_interface {
        
        /// <summary>
        /// iGroupID and iTaskID come first on the wire in pack, unpack and load, 4 bytes each, so
        /// the description always starts at byte offset 8.
        /// </summary>
        public int iGroupID;
        
        public int iTaskID;
        
        /// <summary>
        /// Holds the description as zero-terminated bytes in a 93-byte array, so at most 92 text
        /// bytes fit before the terminator. The array is allocated once in the constructor and is
        /// filled in place by unpack and load.
        /// </summary>
        public byte[] szDescription;
        
        /// <summary>
        /// The finish condition ID and its three parameters follow the description in every layout,
        /// in the order declared here.
        /// </summary>
        public int iFinishConditionID;
        
        public int iFinishConditionPara1;
        
        public int iFinishConditionPara2;
        
        public int iFinishConditionPara3;
        
        /// <summary>
        /// The bonus fields go out in the order type, ID, parameter for entry 1, then the same
        /// three for entry 2, and so on up to entry 5, not grouped by kind.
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
        /// Every pack, unpack and load clamps cutVer to CURRVERSION and then rejects it if it is
        /// below BASEVERSION. With both set to 1, any input clamps to 1 and passes.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// The array size 93 must match the limit checked in pack, the bound checked in unpack and
        /// the fixed read size in load.
        /// </summary>
        public AllConditionActivity() {
            this.szDescription = new byte[93];
        }
        
        /// <summary>
        /// Returns success without touching any field, so it does not reset a reused instance.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. A size smaller than the
        /// array is allowed and limits how much may be written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if ((ret == TdrError.ErrorType.TDR_NO_ERROR)) {
                // buffer and usedSize change only on success. After a failure the caller's array
                // reference and usedSize keep their earlier values, although bytes may already
                // have been written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        /// <summary>
        /// Writes 88 bytes plus the description size. For example, with the description "abc" it
        /// writes 8 bytes of IDs, a 4-byte size of 4, then "abc" and a zero byte, then 76 bytes of
        /// integers, 92 bytes in total.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current". For example, both 0 and 7 become CURRVERSION, which
            // is 1.
            if (((cutVer == 0) 
                        || (RESINFO.AllConditionActivity.CURRVERSION < cutVer))) {
                cutVer = RESINFO.AllConditionActivity.CURRVERSION;
            }
            if ((RESINFO.AllConditionActivity.BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeInt32(this.iGroupID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iTaskID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            // The description size is not known until the text has been written, so 4 bytes are
            // reserved at pos1 and filled in afterwards. pos2 marks where the text starts.
            int pos1 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            int pos2 = destBuf.getUsedSize();
            int len = TdrTypeUtil.cstrlen(this.szDescription);
            // A len of 93 or more means no zero byte was found in the first 93 bytes, and the text
            // plus its terminator would not fit the 93-byte limit that unpack enforces.
            if ((len >= 93)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szDescription, len);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            // The zero terminator is written separately and is counted in the stored size, so
            // unpack can check that the last byte is 0.
            ret = destBuf.writeUInt8(0);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            // The size is measured from pos2 after the terminator, so it equals len plus 1. It is
            // written back at pos1 without moving the write position.
            int cstr_size = (destBuf.getUsedSize() - pos2);
            ret = destBuf.writeUInt32(((uint)(cstr_size)), pos1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            // The remaining 19 integers, covering the finish condition, its three parameters and
            // five bonus entries of three values each, take 76 bytes and need no length
            // bookkeeping.
            ret = destBuf.writeInt32(this.iFinishConditionID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iFinishConditionPara1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iFinishConditionPara2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iFinishConditionPara3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusType1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusID1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusPara1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusType2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusID2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusPara2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusType3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusID3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusPara3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusType4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusID4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusPara4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusType5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusID5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBonusPara5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Performs the same argument checks as pack's byte-array overload and returns unpack's
        /// error code unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it then tells how far reading got before
            // the error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Reads the layout that pack writes. Each value goes straight into this instance's fields,
        /// so a failure part way through leaves the earlier fields overwritten and the later ones
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (RESINFO.AllConditionActivity.CURRVERSION < cutVer))) {
                cutVer = RESINFO.AllConditionActivity.CURRVERSION;
            }
            if ((RESINFO.AllConditionActivity.BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iGroupID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iTaskID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            uint cstr_size = 0;
            // This reads the 4-byte size that pack back-fills. It counts the text bytes plus the
            // terminator.
            ret = srcBuf.readUInt32(ref cstr_size);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            // The size checks run in this order: larger than the unread bytes gives
            // TDR_ERR_SHORT_BUF_FOR_READ, larger than 93 gives TDR_ERR_STR_LEN_TOO_BIG, and 0
            // gives TDR_ERR_STR_LEN_TOO_SMALL, because even an empty description carries its
            // terminator.
            if (((cstr_size) > srcBuf.getLeftSize())) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((((int)(cstr_size)) > this.szDescription.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((1 > cstr_size)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szDescription, ((int)(cstr_size)));
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            // The last byte read must be the terminator. For example, a size of 3 with bytes "abc"
            // fails here.
            if ((this.szDescription[((int)(cstr_size - 1))] != 0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Also rejects a zero byte that appears before the end. For example, size 4 with bytes
            // "ab", 0, 0 gives a length of 3 here, which is not 4, so TDR_ERR_STR_LEN_CONFLICT is
            // returned even though the last byte is 0.
            int strlen = (TdrTypeUtil.cstrlen(this.szDescription) + 1);
            if ((cstr_size != strlen)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            ret = srcBuf.readInt32(ref this.iFinishConditionID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iFinishConditionPara1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iFinishConditionPara2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iFinishConditionPara3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusType1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusID1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusPara1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusType2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusID2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusPara2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusType3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusID3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusPara3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusType4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusID4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusPara4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusType5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusID5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusPara5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Performs the same checks and forwarding as unpack's byte-array overload, but for the
        /// fixed-size layout. usedSize is likewise set even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Reads a fixed 177 bytes: 8 bytes of IDs, 93 description bytes and 76 bytes of integers.
        /// No size prefix is read and no terminator is checked.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            // This is called before any field is read, so every value in this method is read with
            // the buffer in this mode, unlike unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (RESINFO.AllConditionActivity.CURRVERSION < cutVer))) {
                cutVer = RESINFO.AllConditionActivity.CURRVERSION;
            }
            if ((RESINFO.AllConditionActivity.BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iGroupID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iTaskID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            // The description always takes 93 bytes here, whatever its text length, which keeps
            // the offsets of all following fields constant.
            int cstr_size = 93;
            ret = srcBuf.readCString(ref this.szDescription, cstr_size);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iFinishConditionID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iFinishConditionPara1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iFinishConditionPara2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iFinishConditionPara3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusType1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusID1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusPara1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusType2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusID2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusPara2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusType3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusID3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusPara3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusType4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusID4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusPara4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusType5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusID5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBonusPara5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// buffer receives whatever text was produced, even when an error stopped printing part
        /// way.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        /// <summary>
        /// Prints fields in wire order with bracketed labels and the given indent and separator.
        /// Integers use the "{0:d}" decimal format.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupID]", "{0:d}", this.iGroupID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", this.iTaskID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            // The description is printed through printString from the byte array rather than
            // through a numeric format.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", this.szDescription);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionID]", "{0:d}", this.iFinishConditionID);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionPara1]", "{0:d}", this.iFinishConditionPara1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionPara2]", "{0:d}", this.iFinishConditionPara2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionPara3]", "{0:d}", this.iFinishConditionPara3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType1]", "{0:d}", this.iBonusType1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID1]", "{0:d}", this.iBonusID1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara1]", "{0:d}", this.iBonusPara1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType2]", "{0:d}", this.iBonusType2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID2]", "{0:d}", this.iBonusID2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara2]", "{0:d}", this.iBonusPara2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType3]", "{0:d}", this.iBonusType3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID3]", "{0:d}", this.iBonusID3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara3]", "{0:d}", this.iBonusPara3);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType4]", "{0:d}", this.iBonusType4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID4]", "{0:d}", this.iBonusID4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara4]", "{0:d}", this.iBonusPara4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType5]", "{0:d}", this.iBonusType5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID5]", "{0:d}", this.iBonusID5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara5]", "{0:d}", this.iBonusPara5);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Rejects an empty array or a size larger than the array. Otherwise the result is whatever
        /// the buffer overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
