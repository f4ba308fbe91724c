/*
 * Holds three int32 values and a 93-byte zero-terminated picture text, and converts them to and
 * from binary and text through the TDR library. pack writes the integers, then a 4-byte length
 * prefix, then the text and its terminator, and fills in the prefix last. unpack reads that layout
 * and rejects a prefix that disagrees with the text. load reads the same integers, then a fixed
 * 93-byte text field, after calling disableEndian on the reader. The byte-array overloads check
 * the array, wrap it and delegate, every method stops at the first non-success code, and
 * getSizeInfo returns an error code in every case.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class TribalRecruitmentDrop : tsf4g_csharp_interface
    {   
        public TribalRecruitmentDrop()
        {
            // The 93-byte capacity bounds every path: pack refuses text of 93 or more bytes before
            // the first zero, unpack refuses a length prefix above szBgPic's length, and load
            // reads exactly 93 bytes into it.
            szBgPic = new byte[93]; 
        }

            /// 对应动员令ID
        public int iModeID;
            /// 对应掉落ID（1.如果是加倍翻牌，最小值就是对应动员令奖励上限加一）
        public int iDropID1;
            /// 对应掉落ID（2.如果是加倍翻牌，就没有上限）
        public int iDropID2;
            /// 动员令奖励背景图（1）
        public byte[] szBgPic;

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public       TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;      
        return ret;
    }

    public       TdrError.ErrorType pack(ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
    {
        // Rejects a null or empty array, or a size beyond its length, before creating a writer.
        // buffer and usedSize are assigned only when the inner pack succeeds, so after a failure
        // usedSize still holds the caller's value.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);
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

        // A cutVer of 0, or anything above CURRVERSION, means the current layout: 0 and 7 both
        // become 1. No later write depends on cutVer, so it only decides whether the check below
        // passes.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = destBuf.writeInt32(this.iModeID);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iDropID1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        ret = destBuf.writeInt32(this.iDropID2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        //变长处理 Version.

        int totalPkgLenIdx = destBuf.getUsedSize();

        // 预留存储空间.
        ret = destBuf.reserve(4);
        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
 
        // totalPkgLenIdx marks the 4 bytes just reserved for the length prefix, and curPos marks
        // the first byte after them. The prefix is written last because the text length is not
        // known until the text is out.
        int curPos = destBuf.getUsedSize();
        // cstrlen counts the bytes before the first zero, so "abc" gives 3. A 93-byte field has
        // room for at most 92 such bytes plus the terminator, hence the rejection at 93.
        int strLen = TdrTypeUtil.cstrlen(this.szBgPic);

        if(strLen>=93)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        // Only strLen bytes are copied, and the terminator comes from the separate writeUInt8(0),
        // so bytes after the first zero in szBgPic are never written.
        ret = destBuf.writeCString(this.szBgPic,strLen);
        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        } 

        ret = destBuf.writeUInt8(0);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }        

        //变长处理-回填 Version.
        int usedSize = destBuf.getUsedSize() - curPos;       

        // The prefix counts the text and its terminator but not itself. For "abc", usedSize is 4,
        // and after the integers come the 4-byte prefix holding 4 and then 'a', 'b', 'c', 0: eight
        // bytes in all.
        ret = destBuf.writeUInt32((uint)usedSize, totalPkgLenIdx);
        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        


        return ret;
    }

    public       TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Unlike the pack wrapper, usedSize is assigned even when unpack fails, giving the reader
        // position at the point of failure.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public       TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret  = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        
        // Read order must match pack's write order. Fields are assigned as they are read, so a
        // failure partway leaves earlier fields overwritten and later ones unchanged.
        ret = srcBuf.readInt32(ref this.iModeID);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iDropID1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iDropID2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        //变长处理 Version.

        uint pkgLen = 0;
        ret = srcBuf.readUInt32(ref pkgLen);
        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        // Three bounds apply to the prefix, in order: no more than the reader has left, no more
        // than szBgPic can hold, and at least 1 so a terminator exists. A prefix of 0 gives
        // TDR_ERR_STR_LEN_TOO_SMALL, and 94 gives TDR_ERR_STR_LEN_TOO_BIG if enough bytes remain.
        if (pkgLen > srcBuf.getLeftSize())
        {                
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }  


        if ((int)pkgLen>this.szBgPic.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if(pkgLen<1)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        ret = srcBuf.readCString(ref this.szBgPic,(int)pkgLen);
        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        if (this.szBgPic[pkgLen-1]!= 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT ;
        }

        // Rejects an embedded zero: a prefix of 4 with bytes 'a', 0, 'c', 0 passes the last-byte
        // check, but cstrlen is 1 and fillLen is 2, so the result is TDR_ERR_STR_LEN_CONFLICT.
        int fillLen = TdrTypeUtil.cstrlen(this.szBgPic) + 1;
        if (pkgLen!=fillLen)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT ;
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
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public       TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is set on the caller's reader before any read and is not reset, so it
        // stays in effect after load returns; unpack does not call it.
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
        

        
        ret = srcBuf.readInt32(ref this.iDropID1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        

        
        ret = srcBuf.readInt32(ref this.iDropID2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        // load uses no length prefix and none of unpack's terminator checks: exactly 93 bytes go
        // into szBgPic. It therefore expects a fixed-width record, not the prefixed one pack
        // writes.
        int len = 93;        
        ret = srcBuf.readCString(ref this.szBgPic,len);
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
        
        
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModeID]", "{0:d}", this.iModeID);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID1]", "{0:d}", this.iDropID1);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID2]", "{0:d}", this.iDropID2);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBgPic]", this.szBgPic);

        if (ret!=TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        return ret;
    }

    public       TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        // The reader overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so once the
        // array checks pass that is the result, and sizeInfo is left unchanged.
        TdrReadBuf  srcBufForGetSizeInfo = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBufForGetSizeInfo, ref sizeInfo);

        return iRet;       
    }

    public       TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
    }
    
    }
}
