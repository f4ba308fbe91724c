/*
 * Two record types are converted between their public fields and TDR byte buffers or text. For
 * each type, the byte-array entry points check the array and size, wrap the array in a TdrWriteBuf
 * or TdrReadBuf, and hand it to the buffer overload. That overload normalizes the version and then
 * moves the fields one at a time in declaration order, stopping at the first error code. pack and
 * unpack use net order, while load switches the reader's endian conversion off first. The only
 * shared state is each instance's fields, which reads overwrite in place.
 */
namespace RESINFO
{
    /// <summary>
    /// Seven values make up one record: five Int32 and two Single, in field declaration order.
    /// pack, unpack, load and visualize each spell out that sequence by hand. Adding, removing or
    /// reordering a field therefore has to be done in all four at once, or bytes produced before
    /// the change will be read into the wrong fields.
    /// </summary>
    public class GuildDonateData : tsf4g_csharp_interface
    {
        /// <summary>
        /// These two values bound every cutVer accepted below. Both are 1, so after normalization
        /// any requested version ends up as 1 and all fields are always moved.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        public System.Int32 iID;
        public System.Int32 iGuildCoin;
        public System.Int32 iGuildPoint;
        public System.Single fCountRatio;
        public System.Int32 iCostType;
        public System.Int32 iCostNumber;
        public System.Single fIndividualRatio;

        /// <summary>
        /// Sets nothing and always returns TDR_NO_ERROR, so fields keep their C# defaults (0 and
        /// 0.0f) until assigned or read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType   construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /** evaluate the used size of host buffer for message saving, 
         * the data must have been setted before calling this function.
         * @param	buffer			host buffer to write
         * @param	size				the buffer's size
         * @param	usedSize			to save used size for the buffer
         * @param	cutVer		the version to pack, 0 means latest
         * @return  please refer to definition of error type enumeration
         * @note		if an error happens, some data may have been changed already.
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType   pack(
            ref System.Byte[] buffer,
            System.Int32 		size,
            ref System.Int32  usedSize,
            System.UInt32 cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array, for example
            // size 40 on a 32-byte array. A size equal to or below the array length passes and is
            // given to the writer together with the array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // Runs only on success. On failure the caller's usedSize keeps whatever it held
                // before and buffer is not reassigned here. On success buffer becomes the array
                // the writer reports as its start.
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return ret;
        }

        /** 
         * The internal function shared by pack.
         * The operation works in net-order.
         * @param	destBuf	the buffer in writting
         * @param	cutVer	the version to pack, 0 means latest
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, System.UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION: 0 becomes 1, 5 becomes
            // 1, and 1 stays 1.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            // Refuses a version older than the oldest layout this type knows, before any byte is
            // written.
            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each write is checked before the next. The first failing write returns its code, and
            // later fields are not written, so destBuf may already hold the earlier fields.
            ret = destBuf.writeInt32(this.iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iGuildCoin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iGuildPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Single fields go through writeFloat, not writeInt32. The reader has to use readFloat
            // at the same position or the bytes will be taken as an integer.
            ret = destBuf.writeFloat(this.fCountRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCostType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCostNumber);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeFloat(this.fIndividualRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Reached only when every write succeeded, so ret is TDR_NO_ERROR here.
            return ret;
        }

        /** load this message from buffer in net order.
         * @param	buffer 		buffer in loading
         * @param	size			size of the buffer 
         * @param	usedSize		the used size of the buffer when load success, out parameter
         * @param	cutVer			the cutted version of sending side, 0 means latest version
         * @note 			the buffer in loading must contain the result of "pack".
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType   unpack(
            ref System.Byte[]     buffer, 
            System.Int32 	size,
            ref System.Int32 usedSize,
            System.UInt32		cutVer)
        {
            // Same array and size test as pack, returning before any field is touched.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            // Unlike pack, usedSize is assigned even when the read fails, reporting how far the
            // reader advanced before the error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType   unpack(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            System.UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads overwrite this instance's fields directly. If a read fails midway, the fields
            // before it hold new values and the ones after it keep their old values, so the object
            // is mixed until a later read succeeds.
            ret = srcBuf.readInt32(ref this.iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iGuildCoin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iGuildPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The type read at each position must mirror pack: Int32, Int32, Int32, float, Int32,
            // Int32, float.
            ret = srcBuf.readFloat(ref this.fCountRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCostType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCostNumber);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref this.fIndividualRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /** load this message from buffer without byte-order conversion.
         * @param	buffer 		buffer in loading
         * @param	size			size of the buffer 
         * @param	usedSize		the used size of the buffer when load success, out parameter
         * @param	cutVer			the cutted version of sending side, 0 means latest version
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType   load(
            ref System.Byte[]     buffer, 
            System.Int32 	size,
            ref System.Int32 usedSize,
            System.UInt32		cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

            // usedSize is set regardless of ret, as in unpack.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType   load(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            System.UInt32 cutVer)
        {
            // Switching off endian conversion is the one step that separates load from unpack; the
            // field sequence after it is identical. The switch happens before the version check,
            // so the reader is left in this mode even when the call returns
            // TDR_ERR_CUTVER_TOO_SMALL.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref this.iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iGuildCoin);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iGuildPoint);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref this.fCountRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCostType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCostNumber);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readFloat(ref this.fIndividualRatio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /** visual this message on buffer. 
         * @param	buffer	the string to put the visual info
         * @param	indent		indent level
         * @param	separator	separator between fields
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType   visualize(
            ref System.String     buffer,
            System.Int32 indent,
            System.Char separator)
        {
            // A new text buffer is made on each call, so earlier output is never appended to.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // Assigned whatever ret is, so after a failure buffer holds text for only the fields
            // printed before it.
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /** @param	destBuf	the buffer to put the visual info
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType   visualize(
            ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
            System.Int32 indent,
            System.Char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Fields are printed in wire order, each labelled with its bracketed name, using the
            // given indent and separator. The first printVariable failure ends the method with
            // that code.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuildCoin]", "{0:d}", this.iGuildCoin);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuildPoint]", "{0:d}", this.iGuildPoint);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Single fields use "{0:g}" because .NET's "d" format applies only to integral types
            // and throws FormatException for floating-point values.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fCountRatio]", "{0:g}", this.fCountRatio);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostType]", "{0:d}", this.iCostType);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostNumber]", "{0:d}", this.iCostNumber);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fIndividualRatio]", "{0:g}", this.fIndividualRatio);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Checks only emptiness and size, not null, so a null array throws NullReferenceException
        /// from GetLength. Otherwise the result is whatever the TdrReadBuf overload returns.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(System.Byte[]     buffer, System.Int32 	size, ref System.UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and sizeInfo keeps
        /// the caller's value. Both overloads can therefore report only that code or
        /// TDR_ERR_INVALID_BUFFER_PARAMETER.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType   getSizeInfo(
            tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            ref System.UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

    /// <summary>
    /// Four Int32 values make up one record, in declaration order: iID, iItemID, iScoreCost,
    /// iCoinCost. Packing, reading and printing each list that sequence, so a field change must be
    /// made in all of them together.
    /// </summary>
    public class GuildStoreItems : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both are 1, so every cutVer is clamped to 1 and all four fields are always moved.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        public System.Int32 iID;
        public System.Int32 iItemID;
        public System.Int32 iScoreCost;
        public System.Int32 iCoinCost;

        /// <summary>
        /// Leaves all four fields at their current values and always returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType   construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /** evaluate the used size of host buffer for message saving, 
         * the data must have been setted before calling this function.
         * @param	buffer			host buffer to write
         * @param	size				the buffer's size
         * @param	usedSize			to save used size for the buffer
         * @param	cutVer		the version to pack, 0 means latest
         * @return  please refer to definition of error type enumeration
         * @note		if an error happens, some data may have been changed already.
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType   pack(
            ref System.Byte[] buffer,
            System.Int32 		size,
            ref System.Int32  usedSize,
            System.UInt32 cutVer)
        {
            // A null or empty array, or a size above the array length, fails at once with
            // TDR_ERR_INVALID_BUFFER_PARAMETER.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer and usedSize change only when every write succeeded; a failed pack leaves
                // both as the caller had them.
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return ret;
        }

        /** 
         * The internal function shared by pack.
         * The operation works in net-order.
         * @param	destBuf	the buffer in writting
         * @param	cutVer	the version to pack, 0 means latest
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, System.UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // For example, cutVer 0 or 3 becomes 1, so passing 0 asks for the newest layout.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The four Int32 writes run in order and stop at the first failure, leaving the
            // earlier values in destBuf.
            ret = destBuf.writeInt32(this.iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iScoreCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCoinCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // All writes succeeded when this point is reached.
            return ret;
        }

        /** load this message from buffer in net order.
         * @param	buffer 		buffer in loading
         * @param	size			size of the buffer 
         * @param	usedSize		the used size of the buffer when load success, out parameter
         * @param	cutVer			the cutted version of sending side, 0 means latest version
         * @note 			the buffer in loading must contain the result of "pack".
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType   unpack(
            ref System.Byte[]     buffer, 
            System.Int32 	size,
            ref System.Int32 usedSize,
            System.UInt32		cutVer)
        {
            // Validated exactly like pack before a reader is created over the first size bytes
            // given.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            // usedSize is reported even after a failed read, as the count the reader consumed so
            // far.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType   unpack(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            System.UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each read replaces a field in place. A failure at iScoreCost, for instance, leaves
            // iID and iItemID updated and iScoreCost and iCoinCost as they were.
            ret = srcBuf.readInt32(ref this.iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iScoreCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCoinCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /** load this message from buffer without byte-order conversion.
         * @param	buffer 		buffer in loading
         * @param	size			size of the buffer 
         * @param	usedSize		the used size of the buffer when load success, out parameter
         * @param	cutVer			the cutted version of sending side, 0 means latest version
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType   load(
            ref System.Byte[]     buffer, 
            System.Int32 	size,
            ref System.Int32 usedSize,
            System.UInt32		cutVer)
        {
            // Same parameter test as unpack; only the byte-order handling in the overload below
            // differs.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

            // Set whether or not the load succeeded.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType   load(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            System.UInt32 cutVer)
        {
            // Endian conversion is turned off on the caller's reader before anything is read, and
            // it stays off after this call returns.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The reading order matches pack exactly, so data from one side lines up field by
            // field on the other.
            ret = srcBuf.readInt32(ref this.iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iItemID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iScoreCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCoinCost);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /** visual this message on buffer. 
         * @param	buffer	the string to put the visual info
         * @param	indent		indent level
         * @param	separator	separator between fields
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType   visualize(
            ref System.String     buffer,
            System.Int32 indent,
            System.Char separator)
        {
            // Collects the text in a fresh TdrVisualBuf and copies it to buffer even when a field
            // failed to print.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /** @param	destBuf	the buffer to put the visual info
         */
        public tsf4g_tdr_csharp.TdrError.ErrorType   visualize(
            ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
            System.Int32 indent,
            System.Char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Each Int32 is printed with "{0:d}" under its bracketed name, in wire order,
            // returning the first error reported.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", this.iItemID);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScoreCost]", "{0:d}", this.iScoreCost);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCoinCost]", "{0:d}", this.iCoinCost);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Only an empty array or an oversize size is rejected here; a null array throws from
        /// GetLength instead.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(System.Byte[]     buffer, System.Int32 	size, ref System.UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Reads nothing and sets nothing; the only result is TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType   getSizeInfo(
            tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            ref System.UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };

}
