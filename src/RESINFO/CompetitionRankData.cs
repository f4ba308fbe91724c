/*
 * Holds one record of 29 int fields and converts it between an object, a byte buffer and readable
 * text. pack writes the fields as 32-bit integers in declaration order. unpack and load read them
 * back in that same order, so the three field sequences must stay identical or values land in the
 * wrong fields. Each byte-array overload checks its arguments, wraps the array in a TdrWriteBuf or
 * TdrReadBuf, and hands off to the buffer overload, which first settles cutVer against BASEVERSION
 * and CURRVERSION. load differs from unpack only by calling disableEndian on the reader first;
 * visualize prints every field by name, and getSizeInfo only reports that no size information is
 * set.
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
    ///		<entry name="iCompetitionRankStart" type="int" defaultvalue="0" desc="排名积分上限" />
    ///		<entry name="iCompetitionRankEnd" type="int" defaultvalue="0" desc="排名积分下限" />
    ///		<entry name="iCompetitionRankScore" type="int" defaultvalue="0" desc="排名积分基数" />
    ///		<entry name="iCompetitionPraiseScore" type="int" defaultvalue="0" desc="膜拜积分基数" />
    ///		<entry name="iRes1PraiseProd" type="int" defaultvalue="0" desc="膜拜奖励产出方式" />
    ///		<entry name="iRes1PraiseID" type="int" defaultvalue="0" />
    ///		<entry name="iRes1PraiseNum" type="int" defaultvalue="0" />
    ///		<entry name="iRes2PraiseProd" type="int" defaultvalue="0" desc="膜拜奖励产出方式" />
    ///		<entry name="iRes2PraiseID" type="int" defaultvalue="0" />
    ///		<entry name="iRes2PraiseNum" type="int" defaultvalue="0" />
    ///		<entry name="iRes3PraiseProd" type="int" defaultvalue="0" desc="膜拜奖励产出方式" />
    ///		<entry name="iRes3PraiseID" type="int" defaultvalue="0" />
    ///		<entry name="iRes3PraiseNum" type="int" defaultvalue="0" />
    ///		<entry name="iRes1Prod" type="int" defaultvalue="0" desc="发奖产出方式" />
    ///		<entry name="iRes1ID" type="int" defaultvalue="0" />
    ///		<entry name="iRes1Num" type="int" defaultvalue="0" />
    ///		<entry name="iRes2Prod" type="int" defaultvalue="0" desc="发奖产出方式" />
    ///		<entry name="iRes2ID" type="int" defaultvalue="0" />
    ///		<entry name="iRes2Num" type="int" defaultvalue="0" />
    ///		<entry name="iRes3Prod" type="int" defaultvalue="0" desc="发奖产出方式" />
    ///		<entry name="iRes3ID" type="int" defaultvalue="0" />
    ///		<entry name="iRes3Num" type="int" defaultvalue="0" />
    ///		<entry name="iRes4Prod" type="int" defaultvalue="0" desc="发奖产出方式" />
    ///		<entry name="iRes4ID" type="int" defaultvalue="0" />
    ///		<entry name="iRes4Num" type="int" defaultvalue="0" />
    ///		<entry name="iRes5Prod" type="int" defaultvalue="0" desc="发奖产出方式" />
    ///		<entry name="iRes5ID" type="int" defaultvalue="0" />
    ///		<entry name="iRes5Num" type="int" defaultvalue="0" />
    ///	</bstruct>
    ///</element>
    /// </summary>

    public class CompetitionRankData : tsf4g_csharp_interface
    {
        /// <summary>
        /// The constructor does no work, so every field starts at the C# default of 0; construct()
        /// leaves fields alone as well, so a fresh instance packs as 29 zero integers.
        /// </summary>
        public CompetitionRankData()
        {
        }

        /// <summary>
        /// Both version constants are 1, so version handling collapses to one case: a cutVer of 0
        /// becomes 1, a cutVer of 5 is clamped down to 1, and 1 stays 1. Because the clamped value
        /// can never drop below BASEVERSION here, the TDR_ERR_CUTVER_TOO_SMALL branches in pack,
        /// unpack and load cannot be reached while both values are 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// First value on the wire in every pack, unpack and load; adding, removing or reordering
        /// any field below changes the layout for all three methods at once and must be mirrored in
        /// each.
        /// </summary>
        public int iGroupID;
        /// <summary>
        /// This field and the next three follow iGroupID in the stream, taking positions two to
        /// five of the 29 integers.
        /// </summary>
        public int iCompetitionRankStart;
        public int iCompetitionRankEnd;
        public int iCompetitionRankScore;
        public int iCompetitionPraiseScore;
        /// <summary>
        /// Three praise triples follow, each laid out as Prod, ID, Num, filling positions six to
        /// fourteen of the stream.
        /// </summary>
        public int iRes1PraiseProd;
        public int iRes1PraiseID;
        public int iRes1PraiseNum;
        public int iRes2PraiseProd;
        public int iRes2PraiseID;
        public int iRes2PraiseNum;
        public int iRes3PraiseProd;
        public int iRes3PraiseID;
        public int iRes3PraiseNum;
        /// <summary>
        /// Five reward triples close the record in the same Prod, ID, Num pattern, positions
        /// fifteen to twenty-nine; iRes5Num is the last integer read or written.
        /// </summary>
        public int iRes1Prod;
        public int iRes1ID;
        public int iRes1Num;
        public int iRes2Prod;
        public int iRes2ID;
        public int iRes2Num;
        public int iRes3Prod;
        public int iRes3ID;
        public int iRes3Num;
        public int iRes4Prod;
        public int iRes4ID;
        public int iRes4Num;
        public int iRes5Prod;
        public int iRes5ID;
        public int iRes5Num;

        /// <summary>
        /// Only returns TDR_NO_ERROR; it does not reset any field, so calling it on an instance
        /// that already holds data keeps the old values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        /// <summary>
        /// On success the caller's array reference is replaced with the writer's begin pointer and
        /// usedSize is set. On any failure, whether from the argument check or from a write,
        /// neither buffer nor usedSize is changed, so usedSize must not be trusted unless the
        /// result is TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or zero-length array and a size larger than the array; a size smaller
            // than the array is accepted. For example a 64-byte array with size 116 fails here
            // before any writer is created.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The writer is built over the caller's array with the stated size as its limit, and
            // all field writes go through it.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Runs only after every field was written; buffer is passed by ref, so the
                // caller's variable now holds whatever getBeginPtr returns.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes all 29 fields in declaration order and stops at the first failing write,
        /// returning that error. Bytes written before the failure stay in destBuf, so the caller
        /// sees a partial record if it ignores the result.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Both 0 and any value above CURRVERSION mean the newest layout, so cutVer is replaced
            // by CURRVERSION; with the constants at 1, any cutVer ends up as 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // Guards against a version older than the oldest layout; this is checked before any
            // write, so no bytes are produced on this path.
            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            // Each write is followed by the same check; the pattern repeats for every field so
            // that a full or failing writer ends packing at the field that did not fit.
            iRet = destBuf.writeInt32(iGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iCompetitionRankStart);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iCompetitionRankEnd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iCompetitionRankScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iCompetitionPraiseScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes1PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes1PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes1PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes2PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes2PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes2PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes3PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes3PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes3PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reward fields start here, after all nine praise fields; unpack and load expect them
            // in exactly this position.
            iRet = destBuf.writeInt32(iRes1Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes1ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes2Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes2ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes3Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes3ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes4Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes4ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes4Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes5Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iRes5ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last field; if it fails, the earlier 28 values are already in destBuf.
            iRet = destBuf.writeInt32(iRes5Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Every failing write returned earlier, so at this point iRet can only be
            // TDR_NO_ERROR.
            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set whether or not reading succeeded, so after a failure it
        /// shows how far the reader got. Fields read before the failure hold new values while the
        /// rest keep their old ones, leaving the object partly overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same argument rules as pack: null, empty, or size beyond the array returns
            // TDR_ERR_INVALID_BUFFER_PARAMETER and leaves usedSize untouched.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The reader is local, so its position is reported back only through usedSize.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the 29 integers straight into the fields in pack's order, using whatever endian
        /// setting the reader already has. A source shorter than the full record fails at the first
        /// field that cannot be read, leaving earlier fields updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Same version normalization as pack, so reading and writing agree on the layout for
            // any cutVer passed in.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }


            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            // From here the read order mirrors pack field by field; a mismatch would not be
            // reported as an error, it would only put values into the wrong fields.
            iRet = srcBuf.readInt32(ref iGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iCompetitionRankStart);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iCompetitionRankEnd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iCompetitionRankScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iCompetitionPraiseScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes1PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes1PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes1PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes2PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes2PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes2PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes3PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes3PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes3PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Reward reads begin after the nine praise fields, matching pack's position fifteen.
            iRet = srcBuf.readInt32(ref iRes1Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes1ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes2Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes2ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes3Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes3ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes4Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes4ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes4Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes5Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iRes5ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Last read; the reader's used size now covers the whole record if this succeeds.
            iRet = srcBuf.readInt32(ref iRes5Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reached only when every read succeeded.
            return iRet;
        }

        /// <summary>
        /// Same wrapper shape as unpack: argument check, local reader, then usedSize set from the
        /// reader even when load fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // A fresh reader is created per call, so the disableEndian call in the buffer overload
            // affects only this reader.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same 29 integers in the same order as unpack; the one difference is the
        /// disableEndian call at the start, so the same bytes can decode differently through load
        /// and unpack depending on what that setting changes in the reader.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the version check, so the reader is changed even on the early return;
            // because srcBuf is passed by ref, a caller that reuses the same reader afterwards
            // keeps this setting.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Same cutVer clamping as pack and unpack: 0 or anything above CURRVERSION becomes
            // CURRVERSION.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            // Field order from here must stay identical to pack and unpack; each failure returns
            // at once and leaves earlier fields overwritten.
            iRet = srcBuf.readInt32(ref iGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCompetitionRankStart);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCompetitionRankEnd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCompetitionRankScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iCompetitionPraiseScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes1PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes1PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes1PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes2PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes2PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes2PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes3PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes3PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes3PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reward triples start here, after the nine praise values, as in the other two
            // methods.
            iRet = srcBuf.readInt32(ref iRes1Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes1ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes2Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes2ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes3Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes3ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes4Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes4ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes4Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes5Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes5ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iRes5Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Only reached when all 29 reads succeeded.
            return iRet;
        }

        /// <summary>
        /// Builds a new visual buffer each call and copies its text into buffer even when printing
        /// fails, so on error the string holds the lines printed before the failing field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Appends one line per field, labelled with the field name in brackets and the value
        /// formatted with "{0:d}" as a decimal integer; indent and separator are passed unchanged
        /// to every printVariable call. It stops at the first failing print, and it does not look
        /// at cutVer, so all 29 fields are always attempted in declaration order.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The label text is independent of the field itself, so renaming a field does not
            // change its printed label unless the string here is edited too.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupID]", "{0:d}", iGroupID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompetitionRankStart]", "{0:d}", iCompetitionRankStart);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompetitionRankEnd]", "{0:d}", iCompetitionRankEnd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompetitionRankScore]", "{0:d}", iCompetitionRankScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompetitionPraiseScore]", "{0:d}", iCompetitionPraiseScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1PraiseProd]", "{0:d}", iRes1PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1PraiseID]", "{0:d}", iRes1PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1PraiseNum]", "{0:d}", iRes1PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2PraiseProd]", "{0:d}", iRes2PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2PraiseID]", "{0:d}", iRes2PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2PraiseNum]", "{0:d}", iRes2PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3PraiseProd]", "{0:d}", iRes3PraiseProd);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3PraiseID]", "{0:d}", iRes3PraiseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3PraiseNum]", "{0:d}", iRes3PraiseNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reward fields are printed after the praise fields, matching the wire order used by
            // pack.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1Prod]", "{0:d}", iRes1Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1ID]", "{0:d}", iRes1ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1Num]", "{0:d}", iRes1Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2Prod]", "{0:d}", iRes2Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2ID]", "{0:d}", iRes2ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2Num]", "{0:d}", iRes2Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3Prod]", "{0:d}", iRes3Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3ID]", "{0:d}", iRes3ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3Num]", "{0:d}", iRes3Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4Prod]", "{0:d}", iRes4Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4ID]", "{0:d}", iRes4ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4Num]", "{0:d}", iRes4Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5Prod]", "{0:d}", iRes5Prod);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5ID]", "{0:d}", iRes5ID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Last printed field; success here means all 29 lines were appended.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5Num]", "{0:d}", iRes5Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Every failing print returned earlier, so this is TDR_NO_ERROR.
            return iRet;
        }

        /// <summary>
        /// Rejects an empty array or a size beyond the array, then wraps the array in a reader and
        /// hands it on. When the checks pass, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and sizeInfo keeps the value the caller passed in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Reads nothing from srcBuf and never assigns sizeInfo; it returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, so a caller cannot learn the record size
        /// from it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return (TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
        }
    }
}
