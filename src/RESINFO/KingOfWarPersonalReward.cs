/*
 * Holds one row of ranking-band reward data as seventeen Int32 fields and moves it between memory
 * and TDR buffers from tsf4g_tdr_csharp. Each operation comes in two overloads: an outer one that
 * checks a raw byte array, or takes a string, and wraps it in a TdrWriteBuf, TdrReadBuf or
 * TdrVisualBuf, and an inner one that does the field-by-field work on that wrapper. pack writes
 * the fields in declaration order, unpack and load read them back in that same order, and
 * visualize prints each one as a labelled decimal value. The inner methods stop at the first
 * non-success code a buffer call returns and hand it straight back, so the fields after that point
 * are not processed.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
    /// <summary>
    /// No field is range-checked anywhere in the class: negative values, zeros, or a start ranking
    /// above the end ranking are packed, read and printed exactly as they are.
    /// </summary>
    public class KingOfWarPersonalReward : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept. Both are
        /// 1, so no field here depends on the version and every accepted cutVer ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Declaration order is the wire order used by pack, unpack and load. The fields carry no
        /// tags or lengths, so reordering, inserting or removing one changes the layout for both
        /// writer and reader at once.
        /// </summary>
        public Int32 iStartRanking;
        public Int32 iEndOfRanking;
        /// <summary>
        /// The five reward slots share one pattern of type, ID and count, with suffixes 1 to 5.
        /// pack and the readers walk each slot in that order before moving to the next slot.
        /// </summary>
        public Int32 iRewardStuffType1;
        public Int32 iRewardStuffID1;
        public Int32 iRewardNum1;
        public Int32 iRewardStuffType2;
        public Int32 iRewardStuffID2;
        public Int32 iRewardNum2;
        public Int32 iRewardStuffType3;
        public Int32 iRewardStuffID3;
        public Int32 iRewardNum3;
        public Int32 iRewardStuffType4;
        public Int32 iRewardStuffID4;
        public Int32 iRewardNum4;
        public Int32 iRewardStuffType5;
        public Int32 iRewardStuffID5;
        public Int32 iRewardNum5;

        /// <summary>
        /// Leaves every field at the CLR default of 0; nothing else is set up.
        /// </summary>
        public KingOfWarPersonalReward()
        {
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field. Calling it on an object that was
        /// already unpacked keeps the unpacked values rather than clearing them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Outer pack: checks the raw array, wraps it in a TdrWriteBuf limited to size bytes, and
        /// runs the inner pack on that wrapper.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and a size larger than the array. For example, a
            // 64-byte array with size 80 fails here, while size 0 on a non-empty array passes this
            // check and is left to the writes to reject.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            // The inner overload applies the cutVer rules and does the writing. This wrapper only
            // translates its result back into the array and usedSize.
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are assigned only on success. After a failed pack the
                // caller's usedSize keeps whatever value it had before the call. buffer is
                // replaced by the array that destBuf reports as its start.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        /// <summary>
        /// Inner pack: writes all seventeen fields through destBuf. Each write is checked before
        /// the next, and the method returns at the first failure, so the values written before that
        /// failure stay in the buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalizes the requested version. A cutVer of 0 means current, and any value above
            // CURRVERSION is clamped down to it. For example, 0 becomes 1 and 7 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // After normalization cutVer is at least 1 with the present constants, so this branch
            // only returns TDR_ERR_CUTVER_TOO_SMALL if BASEVERSION is raised above the normalized
            // value.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The ranking pair goes first, ahead of all reward slots; the readers expect exactly
            // this sequence.
            iRet = destBuf.writeInt32(iStartRanking);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iEndOfRanking);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardStuffType1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardStuffID1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardNum1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardStuffType2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardStuffID2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardNum2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardStuffType3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardStuffID3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardNum3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardStuffType4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardStuffID4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardNum4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardStuffType5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardStuffID5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
            iRet = destBuf.writeInt32(iRewardNum5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
			
			
            // Reached only when all seventeen writes succeeded, so iRet is TDR_NO_ERROR here.
            return iRet;
        }

        /// <summary>
        /// Outer unpack: same array checks as the outer pack, then reads through a TdrReadBuf
        /// limited to size bytes.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Unlike the outer pack, usedSize is set whether or not the inner read succeeded.
            // After a failure it reflects what srcBuf reports as used at the point the read
            // stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Inner unpack: reads straight into this object's fields in declaration order. If a read
        /// fails partway through, the fields before it already hold new values and those after it
        /// keep their old ones, so the object can be a mix of two records.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Uses the same cutVer normalization as pack. cutVer decides nothing else here because
            // no field is tied to a version.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each readInt32 writes into the field through ref, so the field changes as soon as
            // that read succeeds.
            iRet = srcBuf.readInt32(ref iStartRanking); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iEndOfRanking); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffType1); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffID1); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardNum1); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffType2); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffID2); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardNum2); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffType3); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffID3); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardNum3); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffType4); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffID4); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardNum4); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffType5); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffID5); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardNum5); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			// Reached only after all seventeen reads succeeded, so iRet is TDR_NO_ERROR.
			return iRet;
        }
        /// <summary>
        /// Outer load: uses the same checks and usedSize handling as the outer unpack, but sends
        /// the wrapped buffer to load instead of unpack.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Inner load: reads the same seventeen fields in the same order as the inner unpack. The
        /// only difference is the disableEndian call made on srcBuf before any read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Because srcBuf is passed by ref, the setting made by this call stays on the caller's
            // buffer after load returns and applies to any later reads made with it.
            srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Uses the same cutVer handling as pack and unpack. With both constants at 1, every
            // value ends up as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iStartRanking); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iEndOfRanking); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffType1); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffID1); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardNum1); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffType2); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffID2); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardNum2); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffType3); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffID3); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardNum3); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffType4); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffID4); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardNum4); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffType5); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardStuffID5); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = srcBuf.readInt32(ref iRewardNum5); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			// Reached only after every read succeeded; a partial failure returned earlier with the
			// fields mixed as described for unpack.
			return iRet;
        }
        /// <summary>
        /// Outer visualize: builds a fresh TdrVisualBuf on each call and copies its text into
        /// buffer even when the inner call failed. A caller can therefore get text for only the
        /// fields printed before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Inner visualize: prints each field with its bracketed name as the label and "{0:d}" as
        /// the format, so the values appear as plain decimal integers. indent and separator are
        /// passed unchanged to every call. There is no cutVer here, so all seventeen fields are
        /// printed unless a call fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
       		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Fields are printed in declaration order, which matches the packed order, so the text
            // lines up with the binary layout.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartRanking]", "{0:d}", iStartRanking); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndOfRanking]", "{0:d}", iEndOfRanking); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType1]", "{0:d}", iRewardStuffType1); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID1]", "{0:d}", iRewardStuffID1); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum1]", "{0:d}", iRewardNum1); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType2]", "{0:d}", iRewardStuffType2); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID2]", "{0:d}", iRewardStuffID2); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum2]", "{0:d}", iRewardNum2); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType3]", "{0:d}", iRewardStuffType3); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID3]", "{0:d}", iRewardStuffID3); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum3]", "{0:d}", iRewardNum3); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType4]", "{0:d}", iRewardStuffType4); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID4]", "{0:d}", iRewardStuffID4); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum4]", "{0:d}", iRewardNum4); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType5]", "{0:d}", iRewardStuffType5); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID5]", "{0:d}", iRewardStuffID5); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum5]", "{0:d}", iRewardNum5); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                 return iRet;
            }
			// Reached only after every field was printed without error.
			return iRet;
        }

        /// <summary>
        /// Outer getSizeInfo: rejects an empty array or a size larger than the array, then wraps
        /// the array and returns whatever the inner overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO. It never reads srcBuf and leaves sizeInfo
        /// unchanged, so callers cannot get a size value for this record from either overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	}
}
