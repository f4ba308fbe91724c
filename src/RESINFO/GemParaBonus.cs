/*
 * Holds one record of three integers and ten floats and converts it to and from a binary buffer
 * using the tsf4g_tdr_csharp read and write buffers, and can also dump it as labelled text. The
 * byte-array overloads of pack, unpack, load and getSizeInfo check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and hand off to the overload that takes that buffer object. pack,
 * unpack, load and visualize walk the fields in one fixed order and stop at the first result other
 * than TDR_NO_ERROR, returning it. The version constants only clamp the cutVer argument, and every
 * field is processed whatever cutVer is.
 */
namespace RESINFO
{
    public class GemParaBonus : tsf4g_csharp_interface
    {
        /// <summary>
        /// The binary layout comes from the explicit call order in pack, unpack, load and
        /// visualize, not from this declaration order. Changing the order in one of those methods
        /// without the others breaks round-tripping.
        /// </summary>
        public int iID;
        public int iGemNum;
        public int iGemLv;
        public float fStr;
        public float fDex;
        public float fWit;
        public float fPhysicsAttack;
        public float fMagicPower;
        public float fPhysicsArmor;
        public float fMagicResistance;
        public float fHp;
        public float fPhysicsCriticalRate;
        public float fMagicCriticalRate;

        /// <summary>
        /// Sets the accepted range for cutVer. A requested version is first clamped to CURRVERSION
        /// and is then rejected if it is below BASEVERSION. With both set to 1, every call that
        /// gets past the checks runs at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region public interface
        /// <summary>
        /// Has nothing to initialise: returns TDR_NO_ERROR and leaves every field as it was.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Packs into a caller-supplied array, and only the first size bytes are handed to
        /// TdrWriteBuf. On success, buffer is replaced by getBeginPtr() and usedSize receives the
        /// byte count written. On any error, both ref arguments keep their incoming values, so
        /// usedSize is meaningful only when TDR_NO_ERROR comes back.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           // Rejects a null or zero-length array, or a size larger than the array, before any
           // write buffer is created.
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
            // Clamps cutVer. For example, cutVer 0 or 7 becomes CURRVERSION (1), cutVer 1 stays 1,
            // and the BASEVERSION check below then passes.
            if(0 == cutVer || cutVer>CURRVERSION) {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Writes iID, iGemNum and iGemLv as Int32, then the ten stats as floats. Any failing
            // write returns its code at once, and whatever was already written stays in destBuf.
            ret = destBuf.writeInt32(iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeInt32(iGemNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeInt32(iGemLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeFloat(fStr);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeFloat(fDex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeFloat(fWit);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeFloat(fPhysicsAttack);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeFloat(fMagicPower);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeFloat(fPhysicsArmor);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeFloat(fMagicResistance);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeFloat(fHp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeFloat(fPhysicsCriticalRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = destBuf.writeFloat(fMagicCriticalRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            return ret;
        }



        /// <summary>
        /// usedSize is taken from the read buffer whether or not the unpack succeeded, so after an
        /// error it still reports the read buffer's used size rather than keeping the caller's
        /// value.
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
        /// Reads the thirteen fields back in the order pack writes them. Any reader of data
        /// produced by pack must follow this same order and these same types.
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
            // A failing read returns at once. Fields read before it already hold new values, and
            // fields after it keep their previous contents, so the object can be left partly
            // updated.
            ret = srcBuf.readInt32(ref iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iGemNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iGemLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fStr);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fDex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fWit);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fPhysicsAttack);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fMagicPower);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fPhysicsArmor);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fMagicResistance);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fHp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fPhysicsCriticalRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fMagicCriticalRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            return ret;
        }


        /// <summary>
        /// Wraps the array the same way unpack does and reports the read buffer's used size even
        /// when load fails.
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
            // The only step that differs from unpack is this disableEndian call on srcBuf. It runs
            // before the cutVer checks, so it takes effect even when the version is then rejected.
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
            // Same field sequence and the same early return on the first failing read as unpack. A
            // failure here also leaves earlier fields overwritten.
            ret = srcBuf.readInt32(ref iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iGemNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readInt32(ref iGemLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fStr);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fDex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fWit);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fPhysicsAttack);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fMagicPower);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fPhysicsArmor);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fMagicResistance);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fHp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fPhysicsCriticalRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = srcBuf.readFloat(ref fMagicCriticalRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            return ret;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when an error
        /// stopped the dump early. In that case, buffer holds only the fields printed before the
        /// failure.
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

            // One printVariable call per field, labelled with the field name in brackets and using
            // the given indent and separator. Integers use {0:d} and floats use {0:g}; for
            // example, iGemLv 3 prints as 3 and fHp 1.5 prints as 1.5.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemNum]", "{0:d}", iGemNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemLv]", "{0:d}", iGemLv);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStr]", "{0:g}", fStr);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDex]", "{0:g}", fDex);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fWit]", "{0:g}", fWit);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsAttack]", "{0:g}", fPhysicsAttack);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicPower]", "{0:g}", fMagicPower);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsArmor]", "{0:g}", fPhysicsArmor);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicResistance]", "{0:g}", fMagicResistance);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHp]", "{0:g}", fHp);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysicsCriticalRate]", "{0:g}", fPhysicsCriticalRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicCriticalRate]", "{0:g}", fMagicCriticalRate);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) { return ret; }
            return ret;
        }


        /// <summary>
        /// Checks only that the array is non-empty and at least size long, wraps it, and returns
        /// whatever the TdrReadBuf overload returns.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
           if ((0 == buffer.GetLength(0)) || ( size > buffer.GetLength(0)) ) { return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }
           tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
           tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
           return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo,
        /// so the caller's sizeInfo is unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        #endregion
    }
}
