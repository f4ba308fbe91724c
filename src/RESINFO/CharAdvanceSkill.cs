/*
 * Holds one record of 23 numeric fields and moves it between memory, a binary stream and a debug
 * text dump through the tsf4g TDR buffer types. Each byte-array entry point (pack, unpack, load,
 * getSizeInfo) checks the array and size, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off
 * to the overload that takes that buffer. Those overloads first clamp cutVer between BASEVERSION
 * and CURRVERSION. They then move the fields one at a time in a fixed order and return the first
 * error code. pack, unpack and load use the same field order, and load differs from unpack only by
 * calling disableEndian on the buffer before reading.
 */
using System.Xml; // for xml document
using System.IO; // for streamreader,textreader
using System.Xml.XPath;
using tsf4g_tdr_csharp;
namespace RESINFO {public class CharAdvanceSkill: tsf4g_csharp_interface
{
    /// <summary>
    /// The declaration order of the fields below is also the order in which pack writes them,
    /// unpack and load read them, and visualize prints them, starting with iID. Adding or moving a
    /// field means changing all four methods the same way.
    /// </summary>
    public int iID;
    public int iUse;
    public int iUnlockType;
    /// <summary>
    /// The unlock values come in three pairs, iUnlock1/iUnlock1Para through iUnlock3/iUnlock3Para.
    /// Each pair stays adjacent in the stream, right after iUnlockType.
    /// </summary>
    public int iUnlock1;
    public int iUnlock1Para;
    public int iUnlock2;
    public int iUnlock2Para;
    public int iUnlock3;
    public int iUnlock3Para;
    /// <summary>
    /// iEffectID and iEffectTargetID sit between the last unlock pair and the first attribute group
    /// in every serialized form.
    /// </summary>
    public int iEffectID;
    public int iEffectTargetID;
    /// <summary>
    /// Three attribute groups follow with four values each: an int ID, a float Para, an int Type
    /// and a float Grow. pack, unpack, load and visualize must all mirror this exact int/float
    /// interleaving.
    /// </summary>
    public int iAttr1ID;
    public float fAttr1Para;
    public int iAttr1Type;
    public float fAttr1Grow;
    public int iAttr2ID;
    public float fAttr2Para;
    public int iAttr2Type;
    public float fAttr2Grow;
    public int iAttr3ID;
    public float fAttr3Para;
    public int iAttr3Type;
    public float fAttr3Grow;

    /// <summary>
    /// These two values bound the cutVer argument. With both at 1, a cutVer of 0 or of any value
    /// above 1 (for example 3) is replaced by 1, and 1 is kept as it is. Every accepted call
    /// therefore works at version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    // 初始化
    public TdrError.ErrorType construct()
    {
        // Sets no field, so a new instance keeps the C# defaults of 0 and 0f until unpack, load or
        // direct assignment fills it. It always reports TDR_NO_ERROR.
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
        return terr;
    }

    // 将数据按照TDR元数据打包成二进制码流, 主要用于通信
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null array, an empty array, and a size larger than the array before anything
        // is written. On this error both buffer and usedSize are left untouched.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
        // All version handling and field writes happen in the TdrWriteBuf overload; this wrapper
        // only validates the array and copies results back.
        TdrError.ErrorType terr = pack(ref hostBuf, cutVer);
        if (terr == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // The caller's buffer and usedSize are updated only after a fully successful pack.
            // After any failure usedSize keeps whatever value the caller passed in.
            buffer = hostBuf.getBeginPtr();
            usedSize = hostBuf.getUsedSize();
        }
        return terr;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        // Normalizes cutVer: 0 stands for the current version, and anything above CURRVERSION is
        // lowered to it. For example, cutVer 0 and cutVer 7 both become 1.
        if (cutVer == 0 ||
         CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        else if (BASEVERSION > cutVer)
        {
            // A nonzero cutVer below BASEVERSION is refused before any field is written, so
            // destBuf has received nothing from this call.
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
    
        // Fields are written in declaration order, and the first failed write ends the method with
        // that write's code. Fields written before the failure may already be in destBuf.
        terr = destBuf.writeInt32( this.iID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iUse);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iUnlockType);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iUnlock1);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iUnlock1Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iUnlock2);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iUnlock2Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iUnlock3);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iUnlock3Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iEffectID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iEffectTargetID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        // The first attribute group starts here: ID and Type go through writeInt32, while Para and
        // Grow go through writeFloat. unpack and load must pair these with readInt32 and readFloat
        // in the same positions.
        terr = destBuf.writeInt32( this.iAttr1ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeFloat( this.fAttr1Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iAttr1Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeFloat( this.fAttr1Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        // The second attribute group repeats the ID, Para, Type, Grow layout of the first.
        terr = destBuf.writeInt32( this.iAttr2ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeFloat( this.fAttr2Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iAttr2Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeFloat( this.fAttr2Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        // The third and last attribute group uses the same layout, so fAttr3Grow is the final
        // value in the stream.
        terr = destBuf.writeInt32( this.iAttr3ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeFloat( this.fAttr3Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeInt32( this.iAttr3Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = destBuf.writeFloat( this.fAttr3Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        // This point is reached only when all 23 writes succeeded, so terr is TDR_NO_ERROR here.
        return terr;
    }

    // 从二进制码流中按照TDR元数据解析出数据, 主要用于通信
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Uses the same array checks as pack, and on this error usedSize is not set.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType terr = unpack(ref hostBuf, cutVer);
        // usedSize is assigned whether or not the read succeeded, unlike pack, which updates it
        // only on success. After a failure it holds whatever getUsedSize reports at the point
        // where reading stopped.
        usedSize = hostBuf.getUsedSize();
        return terr;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

        // Applies the same cutVer clamping as pack, so reading and writing accept exactly the same
        // versions.
        if (cutVer == 0 ||
         CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        else if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    
        // Each read overwrites its field in place. If a read fails part way, the earlier fields
        // hold new values and the later ones keep their previous contents, leaving the object
        // mixed.
        terr = srcBuf.readInt32( ref this.iID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUse);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlockType);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock1);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock1Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock2);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock2Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock3);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock3Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iEffectID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iEffectTargetID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        // The attribute groups are read with readInt32 for ID and Type and readFloat for Para and
        // Grow, mirroring the writeInt32/writeFloat sequence in pack.
        terr = srcBuf.readInt32( ref this.iAttr1ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr1Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr1Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr1Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr2ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr2Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr2Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr2Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr3ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr3Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr3Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr3Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        // This point is reached only after all 23 reads succeeded.
        return terr;
    }
    // 从二进制码流中加载数据, 主要用于加载存档
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Uses the same array checks as unpack. Like unpack, the wrapper below sets usedSize even
        // when load fails.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType terr = load(ref hostBuf, cutVer);
        usedSize = hostBuf.getUsedSize();
        return terr;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;   // 编码时无需字节序
        // This runs before the version check, so the buffer's setting is changed even when the
        // call then returns TDR_ERR_CUTVER_TOO_SMALL. It is the only step that separates load from
        // unpack.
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

    
        // The field sequence from here on is identical to unpack's, including the int/float
        // interleaving of the attribute groups. The same partial-overwrite behavior on failure
        // applies.
        terr = srcBuf.readInt32( ref this.iID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUse);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlockType);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock1);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock1Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock2);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock2Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock3);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iUnlock3Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iEffectID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iEffectTargetID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr1ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr1Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr1Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr1Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr2ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr2Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr2Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr2Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr3ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readFloat( ref this.fAttr3Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = srcBuf.readInt32( ref this.iAttr3Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        // This is the last read; a failure here leaves every other field already replaced.
        terr = srcBuf.readFloat( ref this.fAttr3Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        return terr;
    }


    // 将结构体打印到协助信息缓存中, 调试时使用
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        // Builds the text in a fresh TdrVisualBuf and copies it out even when a field failed to
        // print, so buffer can hold a partial dump.
        TdrVisualBuf hostBuf = new TdrVisualBuf();
        TdrError.ErrorType terr = visualize(ref hostBuf, indent, separator);
        buffer = hostBuf.getVisualBuf();
        return terr;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

    
        // Each field is printed with its bracketed name as the label, and indent and separator are
        // passed unchanged to every call. The first failed print stops the dump and returns that
        // code.
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUse]", "{0:d}", this.iUse);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockType]", "{0:d}", this.iUnlockType);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlock1]", "{0:d}", this.iUnlock1);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlock1Para]", "{0:d}", this.iUnlock1Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlock2]", "{0:d}", this.iUnlock2);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlock2Para]", "{0:d}", this.iUnlock2Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlock3]", "{0:d}", this.iUnlock3);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlock3Para]", "{0:d}", this.iUnlock3Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEffectID]", "{0:d}", this.iEffectID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEffectTargetID]", "{0:d}", this.iEffectTargetID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttr1ID]", "{0:d}", this.iAttr1ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        // Float fields use the {0:g} format string, while the int fields use {0:d}.
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttr1Para]", "{0:g}", this.fAttr1Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttr1Type]", "{0:d}", this.iAttr1Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttr1Grow]", "{0:g}", this.fAttr1Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttr2ID]", "{0:d}", this.iAttr2ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttr2Para]", "{0:g}", this.fAttr2Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttr2Type]", "{0:d}", this.iAttr2Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttr2Grow]", "{0:g}", this.fAttr2Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttr3ID]", "{0:d}", this.iAttr3ID);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttr3Para]", "{0:g}", this.fAttr3Para);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttr3Type]", "{0:d}", this.iAttr3Type);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttr3Grow]", "{0:g}", this.fAttr3Grow);
        if(terr != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return terr;
        }
        
    
        // This point is reached only after every field printed successfully.
        return terr;
    }

    /// <summary>
    /// Applies the same array checks as the other wrappers, then passes the reader to the overload
    /// below. sizeInfo is never assigned on either path.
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
        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf. The byte-array overload
        // can therefore only return this code or TDR_ERR_INVALID_BUFFER_PARAMETER.
        return 	TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
}
}
