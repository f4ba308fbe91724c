/*
 * Serializes two int32 fields, iGroupID then iCompetitionScoreScale, with the TDR buffer classes.
 * pack writes them into a write buffer and unpack reads them back in the same order. load reads
 * the same order after turning off the buffer's endian handling. The byte-array overloads check
 * their arguments, wrap the array in a buffer, call the buffer overload and hand back the bytes
 * used. Each step returns the first status that is not TDR_NO_ERROR at once, so a failed read can
 * leave iGroupID already replaced.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// <element>
    ///	<meta name="version" desc="元数据的版本" />
    ///	<meta name="desc" desc="名字用途描述" />
    ///	<meta name="metalib" desc="元数据库绑定" />
    ///	<meta name="id" desc="唯一ID的定义" />
    ///	<bstruct>
    ///		<entry name="iGroupID" type="int" defaultvalue="0" desc="积分积累分组" />
    ///		<entry name="iCompetitionScoreScale" type="int" defaultvalue="0" desc="积分换算比例" />
    ///	</bstruct>
    ///</element>
    ///</summary>
    
    public class CompetitionScoreData : tsf4g_csharp_interface
    {
        public CompetitionScoreData()
        {
        }

        /// <summary>
        /// Both version constants are 1, so after clamping, pack, unpack and load always work at
        /// version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public int iGroupID;
        public int iCompetitionScoreScale;

        /// <summary>
        /// There are no defaults to apply; this reports success and leaves both fields unchanged.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before a write
            // buffer is built.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only when pack succeeds; after a failure usedSize
            // keeps the caller's value.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, means the current version: for example, 0
            // and 9 both become 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            // iGroupID must come before iCompetitionScoreScale here, in unpack and in load, or the
            // two values swap on the way back.
            iRet = destBuf.writeInt32(iGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iCompetitionScoreScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even after a failed read, showing where unpacking stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }


            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            iRet = srcBuf.readInt32(ref iGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iCompetitionScoreScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is the one difference from unpack: the buffer's endian handling is disabled
            // before the same two int32 reads.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            iRet = srcBuf.readInt32(ref iGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCompetitionScoreScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is returned even when formatting stopped early with an error status.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Both fields are integers and are printed with the d format, each under its bracketed
            // name.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupID]", "{0:d}", iGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompetitionScoreScale]", "{0:d}", iCompetitionScoreScale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only an empty array or an oversized size is rejected here; the buffer overload then
            // decides the status.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Nothing is read and sizeInfo is left unchanged; the not-set status comes back every
            // time.
            return (TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
        }
    }
}
