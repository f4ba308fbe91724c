/*
 * Holds 19 int fields (a mode ID, a start and end rank, five reward slots of type, ID and count,
 * and a score) and converts them to and from binary and text through the TDR library. pack writes
 * the fields in declaration order as 19 consecutive int32 values, 76 bytes with no length prefix.
 * unpack reads them back in the same order, and load does the same after calling disableEndian on
 * the reader. The byte-array overloads check the array and size, wrap it in a writer or reader and
 * delegate, and each method stops at the first non-success code. visualize prints every field as
 * decimal text, and getSizeInfo returns an error code in every case.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class TribalRecruitmentRanking : tsf4g_csharp_interface
    {   
        /// <summary>
        /// No allocation is needed: every field is an int starting at 0, so a fresh instance packs
        /// as 76 zero bytes.
        /// </summary>
        public TribalRecruitmentRanking()
        {
        }

            /// 对应动员令ID
        public int iModeID;
            /// 排行榜-起始名次
        public int iStartRanking;
            /// 排行榜-结束名次
        public int iEndOfRanking;
            /// 掉落类1-类型（1装备，2道具，3耗材，4皮肤，5资源）
        public int iRewardStuffType1;
            /// 掉落类1-ID
        public int iRewardStuffID1;
            /// 掉落类1-数量
        public int iRewardNum1;
            /// 掉落类2-类型（1装备，2道具，3耗材，4皮肤，5资源）
        public int iRewardStuffType2;
            /// 掉落类2-ID
        public int iRewardStuffID2;
            /// 掉落类2-数量
        public int iRewardNum2;
            /// 掉落类3-类型（1装备，2道具，3耗材，4皮肤，5资源）
        public int iRewardStuffType3;
            /// 掉落类3-ID
        public int iRewardStuffID3;
            /// 掉落类3-数量
        public int iRewardNum3;
            /// 掉落类4-类型（1装备，2道具，3耗材，4皮肤，5资源）
        public int iRewardStuffType4;
            /// 掉落类4-ID
        public int iRewardStuffID4;
            /// 掉落类4-数量
        public int iRewardNum4;
            /// 掉落类5-类型（1装备，2道具，3耗材，4皮肤，5资源）
        public int iRewardStuffType5;
            /// 掉落类5-ID
        public int iRewardStuffID5;
            /// 掉落类5-数量
        public int iRewardNum5;
        /// <summary>
        /// Last of the 19 fields in every write, read and print, at bytes 72 to 75 of the packed
        /// record.
        /// </summary>
        public int iScores;

    /// <summary>
    /// Both constants are 1, so after clamping, the only cutVer any method works with is 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Returns success without reading or changing any field.
    /// </summary>
    public       TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;      
        return ret;
    }

    public       TdrError.ErrorType pack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
    {
        // Rejects a null or empty array, or a size beyond its length, before creating a writer.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);
        // buffer and usedSize are assigned only on success; after a failure, usedSize keeps the
        // caller's value and the caller's array reference is unchanged.
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return ret;
    } 


    public       TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or anything above CURRVERSION, is clamped to it: 0 and 9 both become 1.
        // No field depends on cutVer, so it only decides whether the check below passes.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Fields go out back to back in declaration order with no length prefix. Offsets from
        // where this record starts are 0 for iModeID, 4 for iStartRanking and 8 for iEndOfRanking.
        ret = destBuf.writeInt32(this.iModeID);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iStartRanking);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iEndOfRanking);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        // Reward slot 1 sits at offsets 12, 16 and 20, as type, ID, count. unpack and load read
        // the same sequence, so inserting or reordering a write here without the same change there
        // misreads every later field.
        ret = destBuf.writeInt32(this.iRewardStuffType1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardStuffID1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardNum1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        // Slot 2 starts at offset 24, twelve bytes after slot 1; slots 3, 4 and 5 follow at 36, 48
        // and 60.
        ret = destBuf.writeInt32(this.iRewardStuffType2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardStuffID2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardNum2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardStuffType3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardStuffID3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardNum3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        // Each slot is three independent int32 values. Nothing here ties a type to its ID or
        // count, so any combination is written as given.
        ret = destBuf.writeInt32(this.iRewardStuffType4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardStuffID4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardNum4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        // Slot 5 occupies offsets 60 to 71, leaving offset 72 for iScores.
        ret = destBuf.writeInt32(this.iRewardStuffType5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardStuffID5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iRewardNum5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        // After this write, the record has added 19 × 4 = 76 bytes to the writer.
        ret = destBuf.writeInt32(this.iScores);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        // Reaching this line means every write returned TDR_NO_ERROR.
        return ret;
    }

    public       TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Applies the same array and size checks as pack's wrapper.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpack fails, so it shows the reader position at the failing
        // field.
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public       TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;

        // Clamping works as in pack: 0 or anything above CURRVERSION becomes 1, and no read
        // depends on the result.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        
        // Fields are assigned as they are read. If a read in slot 3 fails, iModeID through slot 2
        // hold new values and the rest keep their old ones.
        ret = srcBuf.readInt32(ref this.iModeID);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        // Start and end rank are taken as read, with no ordering check between them: a start of 10
        // and an end of 1 load as given.
        ret = srcBuf.readInt32(ref this.iStartRanking);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iEndOfRanking);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffType1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffID1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardNum1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        // Slot 2 begins 24 bytes into the record. A source holding only the first 24 bytes fails
        // here, with the first six fields already set.
        ret = srcBuf.readInt32(ref this.iRewardStuffType2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffID2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardNum2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffType3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffID3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardNum3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffType4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffID4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardNum4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffType5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffID5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardNum5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        // With exactly 72 bytes available from the record's start, the first 18 reads can succeed,
        // and this is the read left without data.
        ret = srcBuf.readInt32(ref this.iScores);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }

    public       TdrError.ErrorType load(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        // As in unpack, usedSize reflects the reader position whether or not load succeeded.
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public       TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is set on the caller's reader before any read and is not reset, so it
        // stays in effect after load returns. Apart from this call, load reads the same 19 fields
        // in the same order as unpack, with the same partial update on failure.
        srcBuf.disableEndian();
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        
        ret = srcBuf.readInt32(ref this.iModeID);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iStartRanking);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iEndOfRanking);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        // The field order here matches unpack's exactly, so a layout change has to be made in
        // pack, unpack and load together.
        ret = srcBuf.readInt32(ref this.iRewardStuffType1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffID1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardNum1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffType2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffID2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardNum2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffType3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffID3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardNum3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffType4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffID4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardNum4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffType5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardStuffID5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iRewardNum5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        // This is the final read: on success, load has consumed 76 bytes from where it began.
        ret = srcBuf.readInt32(ref this.iScores);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }

    public       TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destVisualBuf = new  TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destVisualBuf, indent, separator);
        // buffer receives the text built so far, even if a field failed to print.
        buffer = destVisualBuf.getVisualBuf();
        return ret;
    }
    public       TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
    { 
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;
        
        
        // Each field prints as its bracketed name and a decimal value, in declaration order. The
        // first failing print ends the output there and leaves later fields out.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModeID]", "{0:d}", this.iModeID);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartRanking]", "{0:d}", this.iStartRanking);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndOfRanking]", "{0:d}", this.iEndOfRanking);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // Each slot value gets its own printVariable call, so one failing value keeps the rest of
        // that slot and all later slots from printing.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType1]", "{0:d}", this.iRewardStuffType1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID1]", "{0:d}", this.iRewardStuffID1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum1]", "{0:d}", this.iRewardNum1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType2]", "{0:d}", this.iRewardStuffType2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID2]", "{0:d}", this.iRewardStuffID2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum2]", "{0:d}", this.iRewardNum2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType3]", "{0:d}", this.iRewardStuffType3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID3]", "{0:d}", this.iRewardStuffID3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum3]", "{0:d}", this.iRewardNum3);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType4]", "{0:d}", this.iRewardStuffType4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID4]", "{0:d}", this.iRewardStuffID4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum4]", "{0:d}", this.iRewardNum4);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType5]", "{0:d}", this.iRewardStuffType5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID5]", "{0:d}", this.iRewardStuffID5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum5]", "{0:d}", this.iRewardNum5);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // iScores prints last, matching its place in pack's order.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScores]", "{0:d}", this.iScores);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }

    public       TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // After the array checks, this delegates to the reader overload, so the only codes
        // returned are TDR_ERR_INVALID_BUFFER_PARAMETER and TDR_ERR_HAVE_NOT_SET_SIZEINFO, and
        // sizeInfo is never assigned.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf  srcBufForGetSizeInfo = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBufForGetSizeInfo, ref sizeInfo);

        return iRet;       
    }

    public       TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // srcBuf is not read, so every reader gets this same code.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
    }
    
    }
}
