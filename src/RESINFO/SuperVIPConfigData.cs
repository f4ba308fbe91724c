/*
 * Holds one record made of a mode id, one condition string and nine float values, and converts it
 * between fields and bytes. pack writes a compact layout in which the string is preceded by a
 * 4-byte size that counts its terminating zero, and unpack reads that layout back with strict size
 * checks. load reads a layout in which the string fills a fixed 93-byte slot with no prefix. Each
 * overload taking a byte array checks the array, wraps it in a TDR buffer and hands off to the
 * overload taking that buffer. Every sequence follows field order and returns at the first
 * non-success code.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class SuperVIPConfigData : tsf4g_csharp_interface
    {
        /// <summary>
        /// The constructor leaves this at 0; only construct sets it to 1.
        /// </summary>
        public int iSVIPModeID;
        /// <summary>
        /// Sized to 93 bytes. pack accepts at most 92 bytes before the first zero, and unpack
        /// rejects any stored size above this array's length.
        /// </summary>
        public byte[] szConditionText;
        /// <summary>
        /// fVIP0 through fVIP8 are packed, unpacked, loaded and printed in this fixed order.
        /// Inserting or moving one changes the layout for all three formats together.
        /// </summary>
        public float fVIP0;
        public float fVIP1;
        public float fVIP2;
        public float fVIP3;
        public float fVIP4;
        public float fVIP5;
        public float fVIP6;
        public float fVIP7;
        public float fVIP8;
        
        
        /// <summary>
        /// Both version constants are 1, so every cutVer is clamped to 1 and the CUTVER_TOO_SMALL
        /// return cannot be reached with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        
        public static readonly uint CURRVERSION = 1u;
        
        /// <summary>
        /// Allocates only the string array. The mode id and floats stay 0 until construct is
        /// called.
        /// </summary>
        public SuperVIPConfigData()
        {
            this.szConditionText = new byte[93];
        }
        
        /// <summary>
        /// Sets the mode id to 1 and all nine floats to 0, leaving szConditionText's bytes
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            this.iSVIPModeID = 1;
            this.fVIP0 = 0F;
            this.fVIP1 = 0F;
            this.fVIP2 = 0F;
            this.fVIP3 = 0F;
            this.fVIP4 = 0F;
            this.fVIP5 = 0F;
            this.fVIP6 = 0F;
            this.fVIP7 = 0F;
            this.fVIP8 = 0F;
            return _error;
        }
        
        /// <summary>
        /// Rejects a null or empty array and a size beyond the array. buffer and usedSize are
        /// updated only on success. With an empty string the record packs to 4 + 5 + 36 = 45 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _error = this.pack(ref destBuf, cutVer);
            if ((_error == TdrError.ErrorType.TDR_NO_ERROR)) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _error;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // Treats cutVer 0, or any value above CURRVERSION, as CURRVERSION: 0 becomes 1 and 3
            // becomes 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _error = destBuf.writeInt32(this.iSVIPModeID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // Reserves 4 bytes for the size and remembers both that slot and the position where
            // the string bytes start. The size is computed after the string is written and stored
            // back into the reserved slot.
            int szConditionTextPackPos1 = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            int szConditionTextPackPos = destBuf.getUsedSize();
            // cstrlen reports the bytes before the terminator. 93 or more leaves no room for the
            // zero within 93 bytes, so packing stops before any of the string is written.
            int iCount1 = TdrTypeUtil.cstrlen(this.szConditionText);
            if ((iCount1 >= 93)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(this.szConditionText, iCount1);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // The terminator is written separately because writeCString gets only iCount1 bytes.
            // For "VIP" that is 3 bytes plus this zero, so the stored size is 4.
            _error = destBuf.writeUInt8(((byte)(0)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // Writes the size at the reserved position rather than appending, so the following
            // floats start right after the terminator.
            uint szConditionTextSize = ((uint)((destBuf.getUsedSize() - szConditionTextPackPos)));
            _error = destBuf.writeUInt32(szConditionTextSize, szConditionTextPackPos1);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // The nine floats follow with no prefix or count.
            _error = destBuf.writeFloat(this.fVIP0);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeFloat(this.fVIP1);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeFloat(this.fVIP2);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeFloat(this.fVIP3);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeFloat(this.fVIP4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeFloat(this.fVIP5);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeFloat(this.fVIP6);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeFloat(this.fVIP7);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeFloat(this.fVIP8);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Checks the array like pack. It then sets usedSize to how far reading got, even when
        /// unpack fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamping as pack: 0 or anything above CURRVERSION becomes 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _error = srcBuf.readInt32(ref this.iSVIPModeID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            uint szConditionTextSize = 0;
            // Reads the 4-byte size that pack stored; it includes the terminator.
            _error = srcBuf.readUInt32(ref szConditionTextSize);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // Before reading into szConditionText, the size is checked in order: against the
            // unread bytes, against the array length, and against a minimum of 1 for the
            // terminator.
            if ((szConditionTextSize > srcBuf.getLeftSize())) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int)(szConditionTextSize) > this.szConditionText.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((1 > szConditionTextSize)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _error = srcBuf.readCString(ref this.szConditionText, ((int)(szConditionTextSize)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // The last byte covered by the size must be zero. A size of 2 over 'x', 'y' fails
            // here.
            if ((this.szConditionText[(szConditionTextSize - 1)] != 0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects an early zero. A size of 4 over 'a', 0, 0, 0 passes the last-byte check, but
            // cstrlen gives 1 and 1 + 1 = 2 is not 4.
            int szConditionTextCurLen = (TdrTypeUtil.cstrlen(this.szConditionText) + 1);
            if ((szConditionTextSize != szConditionTextCurLen)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The floats are read in the same order pack wrote them.
            _error = srcBuf.readFloat(ref this.fVIP0);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP1);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP2);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP3);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP5);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP6);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP7);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP8);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Same array checks and usedSize reporting as the unpack wrapper, but for the fixed-slot
        /// layout.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Calls disableEndian on the caller's buffer before any read. The setting stays on
            // that buffer after load returns, and pack and unpack do not make this call.
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _error = srcBuf.readInt32(ref this.iSVIPModeID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // Passes a fixed count of 93 with no size prefix, and none of unpack's size,
            // terminator or consistency checks are applied.
            int szConditionTextCount = 93;
            _error = srcBuf.readCString(ref this.szConditionText, ((int)(szConditionTextCount)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // If the string slot takes its full 93 bytes, the whole record spans 4 + 93 + 36 = 133
            // bytes.
            _error = srcBuf.readFloat(ref this.fVIP0);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP1);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP2);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP3);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP5);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP6);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP7);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readFloat(ref this.fVIP8);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Assigns the collected text to buffer even when an entry fails, so buffer can hold a
        /// partial listing.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _error = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return _error;
        }
        
        /// <summary>
        /// Prints one labelled entry per field in declaration order: the mode id with "{0:d}", the
        /// string through printString and each float with "{0:g}". It returns at the first failing
        /// entry.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSVIPModeID]", "{0:d}", this.iSVIPModeID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szConditionText]", this.szConditionText);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fVIP0]", "{0:g}", this.fVIP0);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fVIP1]", "{0:g}", this.fVIP1);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fVIP2]", "{0:g}", this.fVIP2);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fVIP3]", "{0:g}", this.fVIP3);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fVIP4]", "{0:g}", this.fVIP4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fVIP5]", "{0:g}", this.fVIP5);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fVIP6]", "{0:g}", this.fVIP6);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fVIP7]", "{0:g}", this.fVIP7);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fVIP8]", "{0:g}", this.fVIP8);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Checks and wraps the array, but the wrapped overload never reads it. A valid array
        /// always yields TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo stays as passed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer == null)
                        || (buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = this.getSizeInfo(srcBuf, ref sizeInfo);
            return _error;
        }
        
        /// <summary>
        /// Returns HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
