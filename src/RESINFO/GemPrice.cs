/*
 * Holds one record of nine Int32 values and moves it between this object and a byte buffer using
 * the tsf4g_tdr_csharp write and read buffers, with a text dump for inspection. The byte-array
 * overloads validate the array, wrap it, and delegate to overloads that take a TdrWriteBuf or
 * TdrReadBuf. pack writes and unpack and load read the same nine integers in one fixed sequence,
 * and visualize prints them in that sequence too. The first call that does not return TDR_NO_ERROR
 * ends each method with that code.
 */
namespace RESINFO
{
    public class GemPrice : tsf4g_csharp_interface
    {
        /// <summary>
        /// Each of these nine fields is written and read as an Int32, so a complete record takes 36
        /// bytes. The on-wire order is the one spelled out in pack, not this declaration order.
        /// </summary>
        public int iID;
        public int iPurchaseNum;
        public int iPurchase1;
        public int iPurchase2;
        public int iPurchase3;
        public int iPurchase4;
        public int iPurchase5;
        public int iPurchase6;
        public int iOnsell;

        /// <summary>
        /// cutVer is clamped to CURRVERSION and then compared against BASEVERSION. Since both are
        /// 1, every accepted request is handled as version 1 and the same nine fields are
        /// processed.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region public interface
        /// <summary>
        /// Performs no setup and always reports TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Packs into the caller's array, limited to its first size bytes. Only after a successful
        /// pack are buffer and usedSize updated, so after a full record usedSize is 36. After an
        /// error, both keep the caller's values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           // A null array, an empty array, or a size beyond the array's length is refused with
           // TDR_ERR_INVALID_BUFFER_PARAMETER.
           if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }
           tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
           tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
           if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
           {
               buffer = destBuf.getBeginPtr();
               usedSize = destBuf.getUsedSize();
           }
           return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Treats 0 or anything above CURRVERSION as CURRVERSION; for example, cutVer 3 becomes
            // 1.
            if(0 == cutVer || cutVer>CURRVERSION) {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Writes iID, iPurchaseNum, iPurchase1 to iPurchase6, and iOnsell in that order. The
            // first failing write returns its error, and the integers written before it remain in
            // destBuf.
            ret = destBuf.writeInt32(iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeInt32(iPurchaseNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeInt32(iPurchase1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeInt32(iPurchase2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeInt32(iPurchase3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeInt32(iPurchase4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeInt32(iPurchase5);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeInt32(iPurchase6);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeInt32(iOnsell);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            return ret;
        }



        /// <summary>
        /// usedSize is assigned from the read buffer on both success and failure.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }
           tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
           tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return ret;
        }
        /// <summary>
        /// Must read in the same sequence pack writes. Swapping two reads would silently load one
        /// field's value into the other.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || cutVer>CURRVERSION) {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // On a failed read the method returns at once, leaving the fields before it updated
            // and the ones after it unchanged.
            ret = srcBuf.readInt32(ref iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchaseNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase5);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase6);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iOnsell);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            return ret;
        }


        /// <summary>
        /// Same wrapping and usedSize handling as the byte-array unpack, but it goes through load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }
           tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
           tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Calls disableEndian on srcBuf before the version checks and reads. Apart from this
            // call, load follows unpack step for step.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || cutVer>CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads the same nine integers in the same order as unpack, with the same early return
            // on failure.
            ret = srcBuf.readInt32(ref iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchaseNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase5);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iPurchase6);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iOnsell);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            return ret;
        }

        /// <summary>
        /// Copies the accumulated text into buffer regardless of the result, so a failure partway
        /// leaves only the lines produced so far.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Prints each integer as a bracketed field name and a {0:d} value. For example,
            // iOnsell 1 prints its label followed by 1, using the given indent and separator.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurchaseNum]", "{0:d}", iPurchaseNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurchase1]", "{0:d}", iPurchase1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurchase2]", "{0:d}", iPurchase2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurchase3]", "{0:d}", iPurchase3);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurchase4]", "{0:d}", iPurchase4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurchase5]", "{0:d}", iPurchase5);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurchase6]", "{0:d}", iPurchase6);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOnsell]", "{0:d}", iOnsell);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            return ret;
        }


        /// <summary>
        /// Checks the array length and size but not null, then wraps the array and returns whatever
        /// the overload below returns.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
           if ((0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0)) ) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }
           tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
           tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
           return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo and srcBuf untouched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        #endregion
    }
}
