/*
 * Holds one summon configuration record and converts it between its fields and bytes in two
 * layouts. pack writes a compact layout in which each string is preceded by a 4-byte size that
 * counts its terminating zero, and unpack reads that layout back with strict size checks. load
 * reads a different layout in which each string fills a fixed 93-byte slot with no size prefix.
 * Each overload taking a byte array checks the array, wraps it in a TDR buffer and hands off to
 * the overload taking that buffer. Every sequence runs in field order and returns at the first
 * non-success code, so the fields before it are already written or read.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class SummonConfigData : tsf4g_csharp_interface
    {
        public int iSummonID;
        /// <summary>
        /// Sized to 93 bytes by the constructor. pack accepts at most 92 bytes before the first
        /// zero, so the stored size (content plus terminator) is at most 93. unpack rejects any
        /// size larger than this array's current length.
        /// </summary>
        public byte[] szType;
        public int iSubType;
        /// <summary>
        /// Same limits as szType. If either array got a different length, unpack's bound would
        /// follow it, but pack and load would still use the literal 93.
        /// </summary>
        public byte[] szDesc;
        public int iCostType;
        public int iCost;
        public int iDropID;
        public int iGiftItemID;
        public int iSummonTimes;
        
        
        /// <summary>
        /// Both version constants are 1. Every cutVer is therefore clamped to 1, and with these
        /// values the CUTVER_TOO_SMALL return in pack, unpack and load cannot be reached.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        
        public static readonly uint CURRVERSION = 1u;
        
        /// <summary>
        /// Allocates only the two string arrays; the integer fields keep their default of 0.
        /// </summary>
        public SummonConfigData()
        {
            this.szType = new byte[93];
            this.szDesc = new byte[93];
        }
        
        /// <summary>
        /// Returns success without touching any field, so it does not clear values left on a reused
        /// instance.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }
        
        /// <summary>
        /// Rejects a null or empty array and a size larger than the array. On success, buffer is
        /// reassigned from the write buffer and usedSize gets the bytes written; on any error
        /// usedSize keeps the caller's value. With both strings empty the record takes 4 + 5 + 4 +
        /// 5 + 20 = 38 bytes.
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
            // A cutVer of 0, or any value above CURRVERSION, is treated as CURRVERSION: 0 becomes
            // 1 and 7 becomes 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _error = destBuf.writeInt32(this.iSummonID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // Remembers where the 4-byte size belongs and reserves it. It then records where the
            // string bytes begin, so the size can be computed once the string is written and
            // stored into the reserved slot.
            int iSummonTypePackPos1 = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            int iSummonTypePackPos = destBuf.getUsedSize();
            // cstrlen reports the bytes before the terminator. At 93 or more there is no room for
            // the zero within the 93-byte limit, so the record is rejected before any of the
            // string is written.
            int iCount1 = TdrTypeUtil.cstrlen(this.szType);
            if ((iCount1 >= 93)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(this.szType, iCount1);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // The terminator is appended separately because writeCString is given only iCount1
            // bytes. For "ab" that is 2 bytes plus this zero, so the size stored is 3.
            _error = destBuf.writeUInt8(((byte)(0)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // The size is the distance from the string start to the current end. It is written at
            // the remembered position rather than appended, so the write position stays after the
            // terminator.
            uint iSummonTypeSize = ((uint)((destBuf.getUsedSize() - iSummonTypePackPos)));
            _error = destBuf.writeUInt32(iSummonTypeSize, iSummonTypePackPos1);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iSubType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // Same reserve, write, terminate and store-size sequence as for szType, applied to
            // szDesc.
            int iSummonDescPackPos1 = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            int iSummonDescPackPos = destBuf.getUsedSize();
            int iCount2 = TdrTypeUtil.cstrlen(this.szDesc);
            if ((iCount2 >= 93)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(this.szDesc, iCount2);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeUInt8(((byte)(0)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            uint iSummonDescSize = ((uint)((destBuf.getUsedSize() - iSummonDescPackPos)));
            _error = destBuf.writeUInt32(iSummonDescSize, iSummonDescPackPos1);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // The last five integers follow with no prefixes. Their order here must match unpack
            // and load, or the bytes read back into different fields.
            _error = destBuf.writeInt32(this.iCostType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iCost);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iDropID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iGiftItemID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = destBuf.writeInt32(this.iSummonTimes);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Checks the array the same way as pack. It then sets usedSize to how far the read buffer
        /// advanced, even when unpack fails, so on error it shows where reading stopped.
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
            _error = srcBuf.readInt32(ref this.iSummonID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            uint iSummonTypeSize = 0;
            // Reads the 4-byte size that pack stored before the string; it includes the
            // terminator.
            _error = srcBuf.readUInt32(ref iSummonTypeSize);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // Before copying anything into szType, the declared size is checked in this order:
            // against the unread bytes, against the array length, and against a minimum of 1 for
            // the terminator.
            if ((iSummonTypeSize > srcBuf.getLeftSize())) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int)(iSummonTypeSize) > this.szType.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((1 > iSummonTypeSize)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _error = srcBuf.readCString(ref this.szType, ((int)(iSummonTypeSize)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // The last byte covered by the size must be zero. A size of 3 over 'a', 'b', 'c' fails
            // here.
            if ((this.szType[(iSummonTypeSize - 1)] != 0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Also rejects a zero before the declared end. A size of 3 over 'a', 0, 0 passes the
            // last-byte check, but cstrlen gives 1, and 1 + 1 = 2 is not 3.
            int szTypeCurLen = (TdrTypeUtil.cstrlen(this.szType) + 1);
            if ((iSummonTypeSize != szTypeCurLen)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            _error = srcBuf.readInt32(ref this.iSubType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            uint iSummonDescSize = 0;
            // szDesc's size gets the same checks, bounded by szDesc's own array length.
            _error = srcBuf.readUInt32(ref iSummonDescSize);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            if ((iSummonDescSize > srcBuf.getLeftSize())) {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int)(iSummonDescSize) > this.szDesc.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((1 > iSummonDescSize)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _error = srcBuf.readCString(ref this.szDesc, ((int)(iSummonDescSize)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            if ((this.szDesc[(iSummonDescSize - 1)] != 0)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szDescCurLen = (TdrTypeUtil.cstrlen(this.szDesc) + 1);
            if ((iSummonDescSize != szDescCurLen)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The trailing integers are read in the same order pack wrote them.
            _error = srcBuf.readInt32(ref this.iCostType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iCost);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iDropID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iGiftItemID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iSummonTimes);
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
            // disableEndian is called on the caller's buffer before any read, and the buffer keeps
            // that setting after load returns. pack and unpack do not make this call.
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _error = srcBuf.readInt32(ref this.iSummonID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // Passes a fixed count of 93. There is no size prefix, and none of unpack's size,
            // terminator or consistency checks are applied.
            int szTypeCount = 93;
            _error = srcBuf.readCString(ref this.szType, ((int)(szTypeCount)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iSubType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // szDesc is read the same way, with the fixed count of 93 and no prefix.
            int szDescCount = 93;
            _error = srcBuf.readCString(ref this.szDesc, ((int)(szDescCount)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            // If each string slot takes its full 93 bytes, the whole record spans 4 + 93 + 4 + 93
            // + 20 = 214 bytes.
            _error = srcBuf.readInt32(ref this.iCostType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iCost);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iDropID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iGiftItemID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iSummonTimes);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Collects the text in a new TdrVisualBuf and assigns it to buffer even when an entry
        /// fails, so buffer can hold a partial listing.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _error = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return _error;
        }
        
        /// <summary>
        /// Emits one labelled entry per field in declaration order: integers with "{0:d}" and
        /// strings through printString. indent and separator are passed unchanged to every call,
        /// and it stops at the first failing entry.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSummonID]", "{0:d}", this.iSummonID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szType]", this.szType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSubType]", "{0:d}", this.iSubType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostType]", "{0:d}", this.iCostType);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCost]", "{0:d}", this.iCost);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID]", "{0:d}", this.iDropID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGiftItemID]", "{0:d}", this.iGiftItemID);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSummonTimes]", "{0:d}", this.iSummonTimes);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR)) {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Checks and wraps the array, but the wrapped overload never reads it. For any valid array
        /// the result is therefore TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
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
