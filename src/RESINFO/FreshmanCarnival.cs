/*
 * Moves a record of twenty-nine 32-bit integers and four fixed-size byte strings between the
 * object's public fields and binary buffers, and also renders it as text. Each operation has a
 * byte-array wrapper that validates the array, wraps it in a TDR buffer object, and delegates to
 * an overload that walks the fields in their declared order. pack writes each string as a
 * four-byte length slot, then the text, then a zero terminator, and fills in the length
 * afterwards; unpack reads that layout back and checks the length and terminator. load reads the
 * same field order but takes each string as a fixed 93-byte block with no prefix, after switching
 * off the buffer's endian handling. Every method returns the first non-success code at once,
 * leaving earlier fields already written or overwritten.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Implements tsf4g_csharp_interface. The field list at the bottom is both the data model and the
/// order that pack, unpack, load and visualize all follow, so a field added there has to be added
/// at the same position in each of those methods.
/// </summary>
public class FreshmanCarnival : tsf4g_csharp_interface 
{
    /// <summary>
    /// Lowest version accepted for cutVer after normalization; a normalized cutVer below this value
    /// yields TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly  uint BASEVERSION= 1;
    /// <summary>
    /// Replaces a cutVer of 0 or any cutVer above it. With both constants at 1, every incoming
    /// cutVer normalizes to 1.
    /// </summary>
    public static readonly  uint CURRVERSION= 1;
    /// <summary>
    /// Allocates each string field as a 93-byte array, which the runtime fills with zeros, so a
    /// fresh object packs four empty strings. unpack checks incoming lengths against these array
    /// lengths, and load fills exactly 93 bytes of each.
    /// </summary>
    public FreshmanCarnival()
    {
        szTitle = new byte[(93)];
        szSubTitle = new byte[(93)];
        szDescription = new byte[(93)];
        szDisplayBonus = new byte[(93)];
    }

    /// <summary>
    /// Returns success without touching any field, so the object keeps zero integers and the zeroed
    /// arrays made by the constructor.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array. Otherwise it packs into a
    /// TdrWriteBuf over the first size bytes. Only on success does it hand back the buffer
    /// reference and the count of bytes written; on failure usedSize keeps the caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            // Reassigns the caller's reference to the array the write buffer reports as its start,
            // so the caller reads the packed bytes from that array.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }

    /// <summary>
    /// Writes integers as 32-bit values and each string as a four-byte length, its bytes and a zero
    /// terminator, all in declared field order. It returns at the first failing write, so a failed
    /// call can leave a partly written buffer behind.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // 2 判断版本依赖是否满足
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
        	cutVer = CURRVERSION;
        }
        // Normalization maps 0 and anything above CURRVERSION to CURRVERSION. For example, cutVer
        // 7 becomes 1 and passes this test. Only a value between zero and BASEVERSION could fail
        // it, and none can while both constants are 1.
        if (BASEVERSION > cutVer)
        {
        	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 3 依次打包变量
        ret = destBuf.writeInt32(this.iTaskID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        // Integers are written back to back with no tags, so field position alone identifies each
        // value when it is read back.
        ret = destBuf.writeInt32(this.iUnlockDateID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // szTitleUsedSize holds the offset of the length slot, and szTitlePackMaxSize holds the
        // offset just after it, where the text begins.
        int szTitleUsedSize;
        int szTitlePackMaxSize;
        
        szTitleUsedSize = destBuf.getUsedSize();
        // Reserves the four length bytes now so the text can follow directly; the real length is
        // filled in once the text has been written.
        ret = destBuf.reserve(sizeof(UInt32));

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        szTitlePackMaxSize = destBuf.getUsedSize();


        {
            // 检查实际长度是否超过了字符数组的最大长度
            int strSrcLength = TdrTypeUtil.cstrlen(szTitle);
            // The limit is one below the array size so that the terminator still fits. 92
            // characters pass; 93 or more fail after the length slot has already been reserved.
            if (strSrcLength >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // Passes strSrcLength so that only the text before the terminator is written, which
            // ties the entry size to the text rather than to the 93-byte array.
            ret = destBuf.writeCString(szTitle, strSrcLength);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        // Writes the terminator separately, because the call above copied only the text bytes.
        ret = destBuf.writeUInt8(0);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        {
            // Counts the bytes written since the length slot, that is, the text plus the
            // terminator. For the text abc this is 3 + 1 = 4, and the whole entry takes 4 + 4 = 8
            // bytes.
            int usedSize = destBuf.getUsedSize() - szTitlePackMaxSize;
            // Stores the length in the slot reserved earlier by passing that slot's recorded
            // offset, rather than appending it at the end.
            ret = destBuf.writeUInt32((uint)(usedSize), szTitleUsedSize);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt32(this.iSubTaskID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // szSubTitle uses the same slot, text and terminator layout as szTitle, with the same
        // 92-character limit.
        int szSubTitleUsedSize;
        int szSubTitlePackMaxSize;
        
        szSubTitleUsedSize = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(UInt32));

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        szSubTitlePackMaxSize = destBuf.getUsedSize();


        {
            // 检查实际长度是否超过了字符数组的最大长度
            int strSrcLength = TdrTypeUtil.cstrlen(szSubTitle);
            if (strSrcLength >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szSubTitle, strSrcLength);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        ret = destBuf.writeUInt8(0);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        {
            int usedSize = destBuf.getUsedSize() - szSubTitlePackMaxSize;
            ret = destBuf.writeUInt32((uint)(usedSize), szSubTitleUsedSize);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = destBuf.writeInt32(this.iPicID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // szDescription follows iPicID and is encoded exactly like szTitle.
        int szDescriptionUsedSize;
        int szDescriptionPackMaxSize;
        
        szDescriptionUsedSize = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(UInt32));

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        szDescriptionPackMaxSize = destBuf.getUsedSize();


        {
            // 检查实际长度是否超过了字符数组的最大长度
            int strSrcLength = TdrTypeUtil.cstrlen(szDescription);
            if (strSrcLength >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szDescription, strSrcLength);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        ret = destBuf.writeUInt8(0);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        {
            int usedSize = destBuf.getUsedSize() - szDescriptionPackMaxSize;
            ret = destBuf.writeUInt32((uint)(usedSize), szDescriptionUsedSize);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // szDisplayBonus follows szDescription directly with no integer between them, matching the
        // field declaration order.
        int szDisplayBonusUsedSize;
        int szDisplayBonusPackMaxSize;
        
        szDisplayBonusUsedSize = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(UInt32));

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        szDisplayBonusPackMaxSize = destBuf.getUsedSize();


        {
            // 检查实际长度是否超过了字符数组的最大长度
            int strSrcLength = TdrTypeUtil.cstrlen(szDisplayBonus);
            if (strSrcLength >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szDisplayBonus, strSrcLength);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        ret = destBuf.writeUInt8(0);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        {
            int usedSize = destBuf.getUsedSize() - szDisplayBonusPackMaxSize;
            ret = destBuf.writeUInt32((uint)(usedSize), szDisplayBonusUsedSize);
        }

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The remaining twenty-five integers follow in declared order as plain 32-bit values with
        // no prefix: four bytes each, 100 bytes in all.
        ret = destBuf.writeInt32(this.iPerTask);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iSuccessorTask1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iSuccessorTask2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iUnlockConditionID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iUnlockConditionPara1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iUnlockConditionPara2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iFinishConditionID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iFinishConditionPara1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iFinishConditionPara2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iFinishConditionPara3);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        // Five bonus groups of type, ID and parameter follow, each written as three consecutive
        // integers.
        ret = destBuf.writeInt32(this.iBonusType1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusID1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusPara1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusType2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusID2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusPara2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusType3);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusID3);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusPara3);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusType4);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusID4);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusPara4);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusType5);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusID5);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        

        ret = destBuf.writeInt32(this.iBonusPara5);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Reaching this point means every write succeeded, so ret is TDR_NO_ERROR.
        return ret;
    }

    /// <summary>
    /// Applies the same validation as pack's wrapper. usedSize is set even when unpacking fails, so
    /// it then tells how many bytes were consumed before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    /// <summary>
    /// Reads the layout that pack writes, overwriting fields one by one in declared order. A
    /// failure part way through leaves the earlier fields replaced and the later ones holding their
    /// old values.
    /// </summary>
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // 2 判断版本依赖是否满足
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
        	cutVer = CURRVERSION;
        }
        // Uses the same version normalization as pack, so the too-small error cannot arise here
        // either while both constants are 1.
        if (BASEVERSION > cutVer)
        {
        	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readInt32(ref this.iTaskID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iUnlockDateID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // 读大小
        UInt32 szTitleUsedSize = 0;

        // The four-byte prefix pack writes equals the text length plus one for the terminator.
        ret = srcBuf.readUInt32(ref szTitleUsedSize);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Rejects a prefix that claims more bytes than remain, before any text is read.
        if (szTitleUsedSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // Compares the prefix against the current array's length, 93 as constructed, so the text
        // plus terminator must fit in that array.
        if ((int)szTitleUsedSize > this.szTitle.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }


        // 预期读取字符数大于最小个数
        if (1 > szTitleUsedSize)
        {
            // A zero prefix is refused because even an empty string carries its terminator, which
            // makes 1 the minimum. This check also keeps the index UsedSize-1 used below valid.
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        // Reads exactly the prefixed number of bytes into the front of szTitle.
        ret = srcBuf.readCString(ref this.szTitle, (int)szTitleUsedSize);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // 检查以0结尾的字符串的结尾
        if (szTitle[szTitleUsedSize-1] != 0)
        {
            // The last byte read must be zero. A prefix of 4 over the bytes a b c 0 passes, while
            // a b c d fails here.
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // 检查长度是否有冲突
        int strSrcLength_szTitle = TdrTypeUtil.cstrlen(szTitle) + 1;
        // cstrlen plus one must equal the prefix, so no zero byte may appear before the last. The
        // bytes a b c 0 give 3 + 1 = 4 and pass; a 0 c 0 give 1 + 1 = 2 against 4 and fail.
        if (szTitleUsedSize != strSrcLength_szTitle)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        ret = srcBuf.readInt32(ref this.iSubTaskID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // 读大小
        UInt32 szSubTitleUsedSize = 0;

        ret = srcBuf.readUInt32(ref szSubTitleUsedSize);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // szSubTitle gets the same remaining-bytes, array-length, minimum, terminator and length
        // checks as szTitle, against its own array.
        if (szSubTitleUsedSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)szSubTitleUsedSize > this.szSubTitle.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }


        // 预期读取字符数大于最小个数
        if (1 > szSubTitleUsedSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref this.szSubTitle, (int)szSubTitleUsedSize);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // 检查以0结尾的字符串的结尾
        if (szSubTitle[szSubTitleUsedSize-1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // 检查长度是否有冲突
        int strSrcLength_szSubTitle = TdrTypeUtil.cstrlen(szSubTitle) + 1;
        if (szSubTitleUsedSize != strSrcLength_szSubTitle)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        ret = srcBuf.readInt32(ref this.iPicID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // 读大小
        UInt32 szDescriptionUsedSize = 0;

        ret = srcBuf.readUInt32(ref szDescriptionUsedSize);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // szDescription is validated the same way, after iPicID has been read.
        if (szDescriptionUsedSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)szDescriptionUsedSize > this.szDescription.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }


        // 预期读取字符数大于最小个数
        if (1 > szDescriptionUsedSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref this.szDescription, (int)szDescriptionUsedSize);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // 检查以0结尾的字符串的结尾
        if (szDescription[szDescriptionUsedSize-1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // 检查长度是否有冲突
        int strSrcLength_szDescription = TdrTypeUtil.cstrlen(szDescription) + 1;
        if (szDescriptionUsedSize != strSrcLength_szDescription)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // 读大小
        UInt32 szDisplayBonusUsedSize = 0;

        // szDisplayBonus's prefix comes right after szDescription's terminator, just as pack
        // writes it.
        ret = srcBuf.readUInt32(ref szDisplayBonusUsedSize);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        if (szDisplayBonusUsedSize > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)szDisplayBonusUsedSize > this.szDisplayBonus.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }


        // 预期读取字符数大于最小个数
        if (1 > szDisplayBonusUsedSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref this.szDisplayBonus, (int)szDisplayBonusUsedSize);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // 检查以0结尾的字符串的结尾
        if (szDisplayBonus[szDisplayBonusUsedSize-1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // 检查长度是否有冲突
        int strSrcLength_szDisplayBonus = TdrTypeUtil.cstrlen(szDisplayBonus) + 1;
        if (szDisplayBonusUsedSize != strSrcLength_szDisplayBonus)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The integer tail is twenty-five 32-bit reads in the same order pack wrote them, with no
        // per-field validation.
        ret = srcBuf.readInt32(ref this.iPerTask);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iSuccessorTask1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iSuccessorTask2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iUnlockConditionID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iUnlockConditionPara1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iUnlockConditionPara2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iFinishConditionID);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iFinishConditionPara1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iFinishConditionPara2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iFinishConditionPara3);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusType1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusID1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusPara1);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusType2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusID2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusPara2);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusType3);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusID3);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusPara3);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusType4);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusID4);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusPara4);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusType5);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusID5);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusPara5);

        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Applies the same validation and usedSize reporting as the unpack wrapper, but routes to
    /// load's fixed-width layout.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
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

    /// <summary>
    /// Reads the same field order as unpack, but each string occupies a full 93-byte block with no
    /// length prefix. No terminator or length checks follow those reads.
    /// </summary>
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
    {
        // Called before any read, turning off endian handling on the caller's buffer; nothing in
        // this method turns it back on.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // 2 判断版本依赖是否满足
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
        	cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
        	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readInt32(ref this.iTaskID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iUnlockDateID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // Consumes all 93 bytes no matter where the text ends, so the next field starts 93 bytes
        // later. iSubTaskID therefore sits 4 + 4 + 93 = 101 bytes from the start.
        int szTitleCount = 93;
        ret = srcBuf.readCString(ref this.szTitle, szTitleCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iSubTaskID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        int szSubTitleCount = 93;
        ret = srcBuf.readCString(ref this.szSubTitle, szSubTitleCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iPicID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        int szDescriptionCount = 93;
        ret = srcBuf.readCString(ref this.szDescription, szDescriptionCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // szDisplayBonus is the last string block. With twenty-nine integers and four blocks, a
        // complete load consumes 29 × 4 + 4 × 93 = 116 + 372 = 488 bytes.
        int szDisplayBonusCount = 93;
        ret = srcBuf.readCString(ref this.szDisplayBonus, szDisplayBonusCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iPerTask);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iSuccessorTask1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iSuccessorTask2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iUnlockConditionID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iUnlockConditionPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iUnlockConditionPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iFinishConditionID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iFinishConditionPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iFinishConditionPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iFinishConditionPara3);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusType1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusID1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusType2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusID2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusType3);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusID3);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusPara3);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusType4);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusID4);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusPara4);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusType5);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusID5);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = srcBuf.readInt32(ref this.iBonusPara5);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Builds the text in a new TdrVisualBuf and copies it out even on error, so a failure returns
    /// the entries produced up to that point.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return ret;
    }

    /// <summary>
    /// Emits one entry per field in declared order, labelled with the field name in brackets.
    /// Integers go through printVariable with the {0:d} decimal format and byte arrays through
    /// printString; indent and separator are passed unchanged to every call.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", iTaskID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockDateID]", "{0:d}", iUnlockDateID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // Strings go through printString rather than a numeric format, since these fields are byte
        // arrays.
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSubTaskID]", "{0:d}", iSubTaskID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSubTitle]", szSubTitle);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPicID]", "{0:d}", iPicID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDisplayBonus]", szDisplayBonus);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPerTask]", "{0:d}", iPerTask);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuccessorTask1]", "{0:d}", iSuccessorTask1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuccessorTask2]", "{0:d}", iSuccessorTask2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockConditionID]", "{0:d}", iUnlockConditionID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockConditionPara1]", "{0:d}", iUnlockConditionPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockConditionPara2]", "{0:d}", iUnlockConditionPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionID]", "{0:d}", iFinishConditionID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionPara1]", "{0:d}", iFinishConditionPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionPara2]", "{0:d}", iFinishConditionPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionPara3]", "{0:d}", iFinishConditionPara3);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // Bonus fields print as five type, ID and parameter triples, in the same grouping pack
        // uses.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType1]", "{0:d}", iBonusType1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID1]", "{0:d}", iBonusID1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara1]", "{0:d}", iBonusPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType2]", "{0:d}", iBonusType2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID2]", "{0:d}", iBonusID2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara2]", "{0:d}", iBonusPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType3]", "{0:d}", iBonusType3);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID3]", "{0:d}", iBonusID3);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara3]", "{0:d}", iBonusPara3);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType4]", "{0:d}", iBonusType4);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID4]", "{0:d}", iBonusID4);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara4]", "{0:d}", iBonusPara4);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType5]", "{0:d}", iBonusType5);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID5]", "{0:d}", iBonusID5);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara5]", "{0:d}", iBonusPara5);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        return ret;
    }

    /// <summary>
    /// Validates size against the array length, wraps the first size bytes in a TdrReadBuf, and
    /// returns whatever the inner overload reports.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo keeps the
    /// caller's value.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    /// <summary>
    /// Declaration order here is also the wire order and the display order; all integers default to
    /// zero.
    /// </summary>
    public int iTaskID;
    public int iUnlockDateID;
    /// <summary>
    /// These are 93-byte arrays from the constructor. pack limits text to 92 bytes using the
    /// literal 93, while unpack checks the array's actual length, so the two limits agree only
    /// while the arrays stay 93 bytes.
    /// </summary>
    public byte[] szTitle;
    public int iSubTaskID;
    public byte[] szSubTitle;
    public int iPicID;
    public byte[] szDescription;
    public byte[] szDisplayBonus;
    public int iPerTask;
    public int iSuccessorTask1;
    public int iSuccessorTask2;
    public int iUnlockConditionID;
    public int iUnlockConditionPara1;
    public int iUnlockConditionPara2;
    public int iFinishConditionID;
    public int iFinishConditionPara1;
    public int iFinishConditionPara2;
    public int iFinishConditionPara3;
    /// <summary>
    /// These fifteen bonus fields form five triples of type, ID and parameter, and every method
    /// handles them in that grouping.
    /// </summary>
    public int iBonusType1;
    public int iBonusID1;
    public int iBonusPara1;
    public int iBonusType2;
    public int iBonusID2;
    public int iBonusPara2;
    public int iBonusType3;
    public int iBonusID3;
    public int iBonusPara3;
    public int iBonusType4;
    public int iBonusID4;
    public int iBonusPara4;
    public int iBonusType5;
    public int iBonusID5;
    public int iBonusPara5;
};
}
