/*
 * Holds one record of eight int fields and moves it between memory, a binary stream and a debug
 * text dump through the tsf4g TDR buffer types. construct gives every field a starting value. Each
 * byte-array entry point validates the array, wraps it in a TdrReadBuf or TdrWriteBuf, and hands
 * off to the overload that takes that buffer. pack, unpack and load clamp cutVer to version 1,
 * move iIndex through iGemCost in declaration order, and return the first error code; load only
 * adds a disableEndian call before reading.
 */
using System.Xml; // for xml document
using System.IO; // for streamreader,textreader
using System.Xml.XPath;
using tsf4g_tdr_csharp;
namespace RESINFO {public class CharAdvanceSkillLevelData: tsf4g_csharp_interface
{
    /// <summary>
    /// The declaration order is also the stream order for pack, unpack and load and the print order
    /// for visualize. All eight values are written and read as int32.
    /// </summary>
    public int iIndex;
    public int iSkillLevel;
    public int iSkillPower;
    public int iHeroLevel;
    public int iHeroQuality;
    public int iCosts;
    public int iEXP;
    public int iGemCost;

    /// <summary>
    /// With both constants at 1, a cutVer of 0 or of anything above 1 becomes 1, and 1 is kept, so
    /// every accepted call works at version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    // 初始化
    public TdrError.ErrorType construct()
    {
        // Every field is set to 1 except iSkillPower, which is set to 2. A later unpack or load
        // overwrites whichever fields it manages to read.
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
        this.iIndex=1;
        this.iSkillLevel=1;
        this.iSkillPower=2;
        this.iHeroLevel=1;
        this.iHeroQuality=1;
        this.iCosts=1;
        this.iEXP=1;
        this.iGemCost=1;
        return terr;
    }

    // 将数据按照TDR元数据打包成二进制码流, 主要用于通信
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null array, an empty array, and a size larger than the array before any write.
        // On this error buffer and usedSize are left as they were.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType terr = pack(ref hostBuf, cutVer);
        if (terr == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // The caller's buffer and usedSize change only after all eight writes succeed.
            buffer = hostBuf.getBeginPtr();
            usedSize = hostBuf.getUsedSize();
        }
        return terr;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        // For example, cutVer 0 and cutVer 4 are both treated as 1. A nonzero value below
        // BASEVERSION is refused before anything is written.
        if (cutVer == 0 ||
         CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        else if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
    
        // Writes stop at the first error, so earlier fields may already be in destBuf when a later
        // one fails.
        terr = destBuf.writeInt32( this.iIndex);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iSkillLevel);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iSkillPower);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iHeroLevel);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iHeroQuality);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iCosts);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iEXP);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iGemCost);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        return terr;
    }

    // 从二进制码流中按照TDR元数据解析出数据, 主要用于通信
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType terr = unpack(ref hostBuf, cutVer);
        // usedSize is set even when unpack fails, reporting whatever getUsedSize returns where
        // reading stopped.
        usedSize = hostBuf.getUsedSize();
        return terr;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 ||
         CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        else if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    
        // Reads overwrite fields in place. If one fails part way, the earlier fields hold new
        // values and the later ones keep their construct or previous values.
        terr = srcBuf.readInt32( ref this.iIndex);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iSkillLevel);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iSkillPower);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iHeroLevel);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iHeroQuality);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iCosts);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iEXP);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iGemCost);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        return terr;
    }
    // 从二进制码流中加载数据, 主要用于加载存档
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType terr = load(ref hostBuf, cutVer);
        // As in unpack, usedSize is set whether or not load succeeded.
        usedSize = hostBuf.getUsedSize();
        return terr;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;   // 编码时无需字节序
        // This runs before the version check, so the buffer setting changes even if the call then
        // returns TDR_ERR_CUTVER_TOO_SMALL.
        srcBuf.disableEndian();

        if (cutVer == 0 ||
         CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        else if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    
        // From here on the read sequence is identical to unpack's.
        terr = srcBuf.readInt32( ref this.iIndex);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iSkillLevel);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iSkillPower);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iHeroLevel);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iHeroQuality);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iCosts);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iEXP);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iGemCost);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        return terr;
    }


    // 将结构体打印到协助信息缓存中, 调试时使用
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf hostBuf = new TdrVisualBuf();
        TdrError.ErrorType terr = visualize(ref hostBuf, indent, separator);
        // The text is copied out even if a print failed, so buffer may hold only the fields before
        // the failure.
        buffer = hostBuf.getVisualBuf();
        return terr;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
    
        // Each field is labelled with its bracketed name and printed with {0:d}. The first failed
        // print ends the dump.
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndex]", "{0:d}", this.iIndex);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillLevel]", "{0:d}", this.iSkillLevel);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillPower]", "{0:d}", this.iSkillPower);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroLevel]", "{0:d}", this.iHeroLevel);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroQuality]", "{0:d}", this.iHeroQuality);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCosts]", "{0:d}", this.iCosts);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEXP]", "{0:d}", this.iEXP);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGemCost]", "{0:d}", this.iGemCost);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        return terr;
    }

    /// <summary>
    /// Validates the array like the other wrappers, then passes the reader to the overload below
    /// without ever assigning sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType terr = this.getSizeInfo(hostBuf, ref sizeInfo);
        return terr;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Returns this code without reading srcBuf, so sizeInfo keeps the caller's value.
        return 	TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
}
}
