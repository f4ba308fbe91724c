/*
 * Holds one record of eighteen int fields and converts it to and from a TDR binary buffer, and
 * into a readable text dump, using the tsf4g_tdr_csharp buffer types. The byte[] overloads of
 * pack, unpack and load check the array and its length, wrap it in a TdrWriteBuf or TdrReadBuf,
 * and pass it to the buffer overloads. Those overloads write or read the fields as Int32 values in
 * declaration order. The write and read sides must keep the same order, because nothing in the
 * stream names a field. Every step returns a TdrError.ErrorType instead of throwing, and the first
 * code that is not success ends the sequence.
 */
namespace RESINFO
{
    using System;
    using tsf4g_tdr_csharp;

    /*结构体定义*/
    public class ArenaRankData : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1. The version clamp in pack, unpack and load
        /// therefore turns every cutVer into 1, and the too-small check after it can never fire
        /// with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /*变量定义*/
	    public int iGroupID;
	    public int iArenaRankStart;
	    public int iArenaRankEnd;
	    /// <summary>
	    /// The next fifteen fields form five groups of three, each in the order Prod, ID, Num. With
	    /// the three fields above, that gives eighteen Int32 values per record.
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
	
        /*函数声明*/
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] recordBuff, int buffSize, ref int usedSize, UInt32 cutVer)
        {
            TdrError.ErrorType iRet;
            
            // Rejects a null or empty array and a buffSize larger than the array. A buffSize equal
            // to the array length is accepted, and so is a buffSize of zero.
            if (recordBuff == null || recordBuff.GetLength(0) == 0 || 
                buffSize > recordBuff.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref recordBuff,  buffSize);

            // All field writing happens in the buffer overload; this overload only adds the
            // argument checks and the copy-back of results.
            iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // recordBuff and usedSize are replaced from the wrapper only on success. On any
                // error both keep the values the caller passed in.
                recordBuff = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Appends the eighteen fields to destBuf in declaration order and returns the first error
        /// from writeInt32, or success when every write goes through.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. For example,
            // cutVer 0 becomes 1 and cutVer 5 becomes 1. The clamped value is not consulted again
            // below, so every field is written whatever version is asked for.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

	        // The do/while(false) runs once and gives each failed write a break to the shared
	        // return. Values after the failing one are not written, and iRet carries that failure
	        // out.
	        do
	        {
		        iRet = destBuf.writeInt32(iGroupID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        // iArenaRankStart and iArenaRankEnd go out as two independent Int32 values; no
		        // relation between them is checked here.
		        iRet = destBuf.writeInt32(iArenaRankStart);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iArenaRankEnd);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        // First of the five three-field groups, written Prod, then ID, then Num; the later
		        // groups repeat this pattern.
		        iRet = destBuf.writeInt32(iRes1Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes1ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes1Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes2Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes2ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes2Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes3Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes3ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes3Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes4Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes4ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes4Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes5Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRes5ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        // Last write. If it succeeds, iRet stays TDR_NO_ERROR and all eighteen values are
		        // in destBuf.
		        iRet = destBuf.writeInt32(iRes5Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }
	        }while (false);


	        return iRet;
        }

        /// <summary>
        /// Validates the array the same way pack does, then reads through a TdrReadBuf limited to
        /// bufSize.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] srcBuf, int bufSize, ref int usedSize, UInt32 cutVer)
        {
            TdrError.ErrorType iRet;

            if (srcBuf == null || srcBuf.GetLength(0) == 0 || 
                bufSize > srcBuf.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf tsrcBuf = new TdrReadBuf(ref srcBuf, bufSize);

            iRet = unpack(ref tsrcBuf, cutVer);

            // usedSize is set even when the read failed. In that case it holds whatever
            // getUsedSize reports after the failure, not the size of a full record.
            usedSize = tsrcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Fills this object's fields from srcBuf in the same order pack writes them. A failure
        /// partway through leaves the earlier fields overwritten and the later ones with their
        /// previous values, so the object can end up mixed.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Same clamp as pack. With both versions at 1, every field is read for any cutVer.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

	        // Each readInt32 assigns straight into the field through ref, so there is no temporary
	        // copy to discard on failure.
	        do
	        {

		        iRet = srcBuf.readInt32(ref this.iGroupID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iArenaRankStart);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iArenaRankEnd);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes1Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes1ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes1Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes2Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes2ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes2Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes3Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes3ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes3Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes4Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes4ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes4Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes5Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes5ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        // Last read. The object is fully refreshed only when this returns TDR_NO_ERROR
		        // along with all the reads before it.
		        iRet = srcBuf.readInt32(ref this.iRes5Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }
	        }while (false);
	
	        return iRet;
        }

        /// <summary>
        /// Same argument checks and usedSize handling as unpack, but it routes through the load
        /// overload below instead.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] srcBuf, int bufSize, ref int usedSize, UInt32 cutVer)
        {
            TdrError.ErrorType iRet;
            if (srcBuf == null || srcBuf.GetLength(0) == 0 || 
                bufSize > srcBuf.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf tsrcBuf = new TdrReadBuf(ref srcBuf, bufSize);
            iRet = load(ref tsrcBuf, cutVer);
            usedSize = tsrcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the same eighteen Int32 fields in the same order as unpack. The only difference is
        /// the disableEndian call on srcBuf before anything else.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // This runs before the version check, so the setting on srcBuf is changed even if the
            // method then returns early. Because srcBuf is passed by ref, the change is made on
            // the caller's buffer.
            srcBuf.disableEndian();

	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
	        do
	        {
		        iRet = srcBuf.readInt32(ref this.iGroupID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iArenaRankStart);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iArenaRankEnd);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes1Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes1ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes1Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes2Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes2ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes2Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes3Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes3ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes3Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes4Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes4ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes4Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes5Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRes5ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        // Final field of the record. A break here, or anywhere above, returns with the
		        // fields read so far already stored.
		        iRet = srcBuf.readInt32(ref this.iRes5Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }
	        }while (false);


	        return iRet;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text to buff even when a field failed
        /// to print, so on error buff may hold a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buff, int indent, Char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet;

            iRet = visualize(ref destBuf, indent, separator);
            buff = destBuf.getVisualBuf();
	        return iRet;
        }

        /// <summary>
        /// Emits one entry per field through TdrBufUtil.printVariable, labelled with the field name
        /// in brackets and formatted as a decimal integer by {0:d}. indent and separator are passed
        /// through unchanged for every field.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, Char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


	        // Printing stops at the first field whose printVariable call fails; the fields after
	        // it are left out of destBuf.
	        do
	        {
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupID]", "{0:d}"
			        , iGroupID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArenaRankStart]", "{0:d}"
			        , iArenaRankStart);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArenaRankEnd]", "{0:d}"
			        , iArenaRankEnd);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1Prod]", "{0:d}"
			        , iRes1Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1ID]", "{0:d}"
			        , iRes1ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes1Num]", "{0:d}"
			        , iRes1Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2Prod]", "{0:d}"
			        , iRes2Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2ID]", "{0:d}"
			        , iRes2ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes2Num]", "{0:d}"
			        , iRes2Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3Prod]", "{0:d}"
			        , iRes3Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3ID]", "{0:d}"
			        , iRes3ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes3Num]", "{0:d}"
			        , iRes3Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4Prod]", "{0:d}"
			        , iRes4Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4ID]", "{0:d}"
			        , iRes4ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes4Num]", "{0:d}"
			        , iRes4Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5Prod]", "{0:d}"
			        , iRes5Prod);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5ID]", "{0:d}"
			        , iRes5ID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRes5Num]", "{0:d}"
			        , iRes5Num);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }
	        }while (false);

	        return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] srcBuf, int bufSize, ref UInt32 sizeInfo)
        {
            TdrError.ErrorType iRet;
            
            // Rejects an empty array or a bufSize larger than the array, then delegates. Any call
            // that passes this check gets the result of the overload below.
            if (srcBuf.GetLength(0) == 0 || bufSize > srcBuf.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf tsrcBuf = new TdrReadBuf(ref srcBuf,  bufSize);

            iRet = getSizeInfo(tsrcBuf, ref sizeInfo);

            return iRet;
        }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
        /// sizeInfo, so a caller never receives a size from this record type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            TdrError.ErrorType iRet;
            
	        iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	        return iRet;
        }
    }
}
