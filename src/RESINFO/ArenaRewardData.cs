/*
 * Holds one record of eight int fields and moves it between this object, a TDR binary buffer and a
 * readable text dump, using the tsf4g_tdr_csharp buffer types. pack, unpack and load each have a
 * byte[] overload that checks and wraps the array. Each also has a buffer overload that writes or
 * reads iModeID, iGroup and then two three-field groups as Int32 values in declaration order. The
 * write and read sides must agree on that order, since the stream carries no field names. Each
 * step stops at the first error code it gets.
 */
namespace RESINFO
{
    using System;
    using tsf4g_tdr_csharp;

    /*结构体定义*/
    public class ArenaRewardData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so after clamping every cutVer equals 1 and the
        /// TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /*变量定义*/
	    public int iModeID;
	    public int iGroup;
	    /// <summary>
	    /// Two groups follow, each in the order ID, StuffID, Num. They are written and read as
	    /// consecutive values, eight Int32 values per record in all.
	    /// </summary>
	    public int iRewardID1;
	    public int iRewardStuffID1;
	    public int iRewardNum1;
	    public int iRewardID2;
	    public int iRewardStuffID2;
	    public int iRewardNum2;
	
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
            // to the array length passes.
            if (recordBuff == null || recordBuff.GetLength(0) == 0 || 
                buffSize > recordBuff.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref recordBuff,  buffSize);

            iRet = pack(ref destBuf, cutVer);
            // The caller's recordBuff and usedSize are replaced only when the whole record was
            // written. On an error both stay as they were.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                recordBuff = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or anything above CURRVERSION becomes CURRVERSION; for example, cutVer 3
            // becomes 1. The value is not used after this, so all eight fields are always written.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

	        // The single-pass do/while lets each failed write break straight to the return with
	        // its error code, skipping the remaining fields.
	        do
	        {
		        iRet = destBuf.writeInt32(iModeID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iGroup);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRewardID1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRewardStuffID1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRewardNum1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRewardID2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = destBuf.writeInt32(iRewardStuffID2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        // Last write. Reaching the end with TDR_NO_ERROR means all eight values went into
		        // destBuf.
		        iRet = destBuf.writeInt32(iRewardNum2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

	        }while (false);

	        return iRet;
        }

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

            // Assigned whether or not the read succeeded, so after an error usedSize reflects only
            // what getUsedSize reports at that point.
            usedSize = tsrcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the fields in pack's order directly into this object. A failure partway leaves the
        /// earlier fields updated and the later ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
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

		        iRet = srcBuf.readInt32(ref this.iModeID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iGroup);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardID1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardStuffID1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardNum1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardID2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardStuffID2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        // Final read. Only a success here, with all the reads before it, means the object
		        // matches the buffer.
		        iRet = srcBuf.readInt32(ref this.iRewardNum2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }
	        }while (false);
	
	        return iRet;
        }

        /// <summary>
        /// Same checks and usedSize handling as unpack, but it delegates to load.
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

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Called before anything else, including the version check, on the caller's buffer,
            // since srcBuf is passed by ref. This is the only step that differs from unpack.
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
		        iRet = srcBuf.readInt32(ref this.iModeID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iGroup);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardID1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardStuffID1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardNum1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardID2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardStuffID2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = srcBuf.readInt32(ref this.iRewardNum2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

	        }while (false);


	        return iRet;
        }

        /// <summary>
        /// Builds the text in a new TdrVisualBuf and copies it to buff even on error, so a failure
        /// can leave a partial dump in buff.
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
        /// One printVariable call per field, labelled with the bracketed field name and printed as
        /// a decimal by {0:d}. It stops at the first failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, Char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


	        do
	        {
		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModeID]", "{0:d}"
			        , iModeID);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroup]", "{0:d}"
			        , iGroup);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardID1]", "{0:d}"
			        , iRewardID1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID1]", "{0:d}"
			        , iRewardStuffID1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum1]", "{0:d}"
			        , iRewardNum1);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardID2]", "{0:d}"
			        , iRewardID2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID2]", "{0:d}"
			        , iRewardStuffID2);
		
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
			        break;
		        }

		        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum2]", "{0:d}"
			        , iRewardNum2);
		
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
            
            // Rejects an empty array or a bufSize beyond its length, then defers to the overload
            // below for the result.
            if (srcBuf.GetLength(0) == 0 || bufSize > srcBuf.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf tsrcBuf = new TdrReadBuf(ref srcBuf,  bufSize);

            iRet = getSizeInfo(tsrcBuf, ref sizeInfo);

            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case and never touches srcBuf or
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            TdrError.ErrorType iRet;
            
	        iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	        return iRet;
        }
    }
}
