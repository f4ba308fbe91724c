/*
 * Serializes one activity schedule record (IDs, a time mode, UTC begin and end seconds, a
 * parameter, four short text fields, week bounds and one more short) to and from byte buffers
 * through the tsf4g_tdr_csharp buffer classes. Each public operation has an outer overload that
 * checks a raw byte array and wraps it in a read, write or visual buffer, and an inner overload
 * that walks the fields in declaration order and stops at the first non-success code. pack and
 * unpack share a wire layout in which each text field carries a four-byte length prefix. load
 * reads a different layout, with each text field taking a fixed 40 bytes.
 */
using tsf4g_tdr_csharp;


namespace RESINFO
{
/// <summary>
/// Every method reads or writes the same fields in the same order. A field added or moved must
/// change in pack, unpack, load and visualize together, or data written by one will be misread by
/// another.
/// </summary>
public class ActivityStartEndData : tsf4g_csharp_interface
{
    public short nActivityID;
    public short nTimeMode;
    public int iBeginTime;                  	//开始时间，UTC秒数
    public int iEndTime;                    	//结束时间，UTC秒数
    public int iParameter;                  	//参数
    /// <summary>
    /// Each of the four text arrays holds a zero-terminated byte string. pack accepts at most 39
    /// bytes before the first zero, so the text plus its terminator fits the 40-byte array.
    /// </summary>
    public byte[] szActivityIcon= new byte[40]; 	//活动图标路径
    public byte[] szTitle= new byte[40];        	//标题
    public byte[] szContent= new byte[40];      	//活动内容语言包对应字符串
    public byte[] szParameter2= new byte[40];   	//参数2
    public short nWeekStart;                	//周开始
    public short nWeekEnd;                  	//周结束
    public short nUniqueID;                 	//个性化态度

    /// <summary>
    /// Both constants are 1, so after the normalisation in each pack, unpack and load overload, the
    /// only version actually used is 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Returns success without touching any field, so the initial values come from the field
    /// initialisers: zero numbers and 40-byte arrays of zeros.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        return iRet;
    }

    /// <summary>
    /// On success, buffer is replaced by the write buffer's start array and usedSize gets the
    /// number of bytes written. On any error, both are left as the caller passed them.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size larger than the array, is rejected before any buffer
        // object is built. size may be smaller than the array to limit how much can be written.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Writes at destBuf's current position and advances it, so it can follow data already in that
    /// buffer. A failing write returns at once and leaves the fields written so far in place.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION becomes CURRVERSION. For example, 5 becomes 1 and 0
        // becomes 1. With BASEVERSION also 1, every normalised value passes the check below.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // Five numeric fields come first, in this fixed order, before any string. Reordering them
        // changes the wire layout that unpack expects.
        iRet = destBuf.writeInt16(nActivityID);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt16(nTimeMode);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iBeginTime);	//开始时间，UTC秒数

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iEndTime);	//结束时间，UTC秒数

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iParameter);	//参数

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Remembers where the length prefix will go. The length is only known after the string is
        // written, so four bytes are reserved now and filled in afterwards.
        int iPkgLenSzActivityIcon = destBuf.getUsedSize(); //记住szActivityIcon长度信息及其偏移值.

        iRet = destBuf.reserve(sizeof(uint));

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The string bytes start here, right after the reserved slot. Measuring from this point
        // keeps the prefix's own four bytes out of the stored length.
        int iOffBegSzActivityIcon = destBuf.getUsedSize();

        // cstrlen counts bytes up to the first zero. A value of 40 means the array has no
        // terminator at all, and 39 is the largest length accepted.
        int strlenSzActivityIcon = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szActivityIcon);

        if (strlenSzActivityIcon >= 40)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szActivityIcon, strlenSzActivityIcon);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The terminator is written explicitly because writeCString is given only strlen bytes.
        iRet = destBuf.writeUInt8(0);//按照模板约定,字符串以‘/0’结束，结束符值为0

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Example: for the text "abc", strlen is 3, three bytes plus one terminator are written,
        // and 4 is stored in the reserved slot. An empty string stores 1, which is the smallest
        // value unpack accepts.
        int nPackageSzActivityIcon = destBuf.getUsedSize() - iOffBegSzActivityIcon;

        //写入szActivityIcon的pkgLen.
        iRet = destBuf.writeUInt32((uint)nPackageSzActivityIcon, iPkgLenSzActivityIcon);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        // Same reserve, write and back-fill sequence as the icon string, with the same 39-byte
        // limit.
        int iPkgLenSzTitle = destBuf.getUsedSize(); //记住szTitle长度信息及其偏移值.

        iRet = destBuf.reserve(sizeof(uint));

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int iOffBegSzTitle = destBuf.getUsedSize();

        int strlenSzTitle = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szTitle);

        if (strlenSzTitle >= 40)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szTitle, strlenSzTitle);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(0);//按照模板约定,字符串以‘/0’结束，结束符值为0

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int nPackageSzTitle = destBuf.getUsedSize() - iOffBegSzTitle;

        //写入szTitle的pkgLen.
        iRet = destBuf.writeUInt32((uint)nPackageSzTitle, iPkgLenSzTitle);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        // Same length-prefixed encoding as the two previous strings.
        int iPkgLenSzContent = destBuf.getUsedSize(); //记住szContent长度信息及其偏移值.

        iRet = destBuf.reserve(sizeof(uint));

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int iOffBegSzContent = destBuf.getUsedSize();

        int strlenSzContent = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szContent);

        if (strlenSzContent >= 40)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szContent, strlenSzContent);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(0);//按照模板约定,字符串以‘/0’结束，结束符值为0

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int nPackageSzContent = destBuf.getUsedSize() - iOffBegSzContent;

        //写入szContent的pkgLen.
        iRet = destBuf.writeUInt32((uint)nPackageSzContent, iPkgLenSzContent);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }



        // Last of the four length-prefixed strings. Its slot offset is taken only after the
        // previous string is complete.
        int iPkgLenSzParameter2 = destBuf.getUsedSize(); //记住szParameter2长度信息及其偏移值.

        iRet = destBuf.reserve(sizeof(uint));

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int iOffBegSzParameter2 = destBuf.getUsedSize();

        int strlenSzParameter2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szParameter2);

        if (strlenSzParameter2 >= 40)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        iRet = destBuf.writeCString(szParameter2, strlenSzParameter2);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        iRet = destBuf.writeUInt8(0);//按照模板约定,字符串以‘/0’结束，结束符值为0

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int nPackageSzParameter2 = destBuf.getUsedSize() - iOffBegSzParameter2;

        //写入szParameter2的pkgLen.
        iRet = destBuf.writeUInt32((uint)nPackageSzParameter2, iPkgLenSzParameter2);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // The three trailing shorts follow the strings. Their byte offset therefore depends on the
        // four string lengths and is not fixed.
        iRet = destBuf.writeInt16(nWeekStart);	//周开始

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt16(nWeekEnd);	//周结束

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeInt16(nUniqueID);	//个性化态度

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // Reaching here means every write succeeded, so iRet still holds the success code.
        return iRet;
    }

    /// <summary>
    /// usedSize is assigned even when unpack fails. It then reports how far the read got before the
    /// failing field, not a full record size.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads fields into this object in the order pack wrote them. On failure, the fields already
    /// read keep their new values and the rest keep their old ones.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        // Every read goes through srcBuf, whose position advances with each call. The length
        // prefixes below are therefore found only by reading in exactly this order.
        iRet = srcBuf.readInt16(ref nActivityID);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt16(ref nTimeMode);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBeginTime);	//开始时间，UTC秒数

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iEndTime);	//结束时间，UTC秒数

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iParameter);	//参数

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // Starting at zero means a failed readUInt32 cannot leave an undefined value. The error
        // return below happens before the value is used.
        uint lenSzActivityIcon;	//szActivityIcon元素的长度值和长度信息(初值为0)

        lenSzActivityIcon = 0;

        iRet = srcBuf.readUInt32(ref lenSzActivityIcon);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The prefix must not claim more bytes than are left in the source, or the copy below
        // could run past the data.
        if (lenSzActivityIcon > srcBuf.getLeftSize())
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        // The limit is the current length of the target array (40 from the initialiser), so a
        // prefix of up to 40 bytes, terminator included, is accepted.
        if (lenSzActivityIcon > szActivityIcon.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        // A length of 0 is rejected because even an empty string carries its terminator. This also
        // keeps the index lenSzActivityIcon - 1 below from underflowing.
        if (1 > lenSzActivityIcon)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szActivityIcon, (int)lenSzActivityIcon);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The last byte counted by the prefix must be the terminator that pack wrote.
        if (0 != szActivityIcon[lenSzActivityIcon - 1])
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        {
            // Rejects a zero earlier than the stated end. Example: a prefix of 4 with the bytes a,
            // b, 0, 0 passes the last-byte check, but cstrlen gives 2, so 3 differs from 4 and the
            // record fails.
            int strlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szActivityIcon) + 1;

            if (lenSzActivityIcon != strlen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }

        // Title gets the same five checks: readable prefix, enough bytes left, not over the array
        // size, at least 1, and a single terminator in the final position.
        uint lenSzTitle;	//szTitle元素的长度值和长度信息(初值为0)

        lenSzTitle = 0;

        iRet = srcBuf.readUInt32(ref lenSzTitle);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (lenSzTitle > srcBuf.getLeftSize())
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if (lenSzTitle > szTitle.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if (1 > lenSzTitle)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szTitle, (int)lenSzTitle);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (0 != szTitle[lenSzTitle - 1])
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        {
            int strlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szTitle) + 1;

            if (lenSzTitle != strlen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }

        // Content follows the same prefix-and-terminator validation as the earlier strings.
        uint lenSzContent;	//szContent元素的长度值和长度信息(初值为0)

        lenSzContent = 0;

        iRet = srcBuf.readUInt32(ref lenSzContent);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (lenSzContent > srcBuf.getLeftSize())
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if (lenSzContent > szContent.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if (1 > lenSzContent)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szContent, (int)lenSzContent);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (0 != szContent[lenSzContent - 1])
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        {
            int strlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szContent) + 1;

            if (lenSzContent != strlen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }

        // Parameter2 is the last length-prefixed string. The same checks reject a missing or
        // misplaced terminator.
        uint lenSzParameter2;	//szParameter2元素的长度值和长度信息(初值为0)

        lenSzParameter2 = 0;

        iRet = srcBuf.readUInt32(ref lenSzParameter2);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (lenSzParameter2 > srcBuf.getLeftSize())
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

        if (lenSzParameter2 > szParameter2.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }

        if (1 > lenSzParameter2)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet = srcBuf.readCString(ref szParameter2, (int)lenSzParameter2);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (0 != szParameter2[lenSzParameter2 - 1])
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        {
            int strlen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szParameter2) + 1;

            if (lenSzParameter2 != strlen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
        }

        // The trailing shorts are read only after all four strings are consumed, matching the
        // order pack wrote them.
        iRet = srcBuf.readInt16(ref nWeekStart);	//周开始

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt16(ref nWeekEnd);	//周结束

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt16(ref nUniqueID);	//个性化态度

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        // Only reached when every read and check succeeded.
        return iRet;
    }
    /// <summary>
    /// Same argument checks as unpack. usedSize is likewise set even on failure, to the bytes
    /// consumed so far.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads a different layout from unpack: the numeric fields in the same order, but each string
    /// is a fixed 40-byte block with no length prefix. It does no terminator or length-conflict
    /// checks.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Calls disableEndian on the source buffer before any read, which unpack never does.
        // Passing the same buffer to both methods can therefore give different numeric results.
        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = srcBuf.readInt16(ref nActivityID);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt16(ref nTimeMode);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iBeginTime);	//开始时间，UTC秒数

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iEndTime);	//结束时间，UTC秒数

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iParameter);	//参数

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Exactly 40 bytes are taken for each string, whatever their content. The four strings
        // always occupy 160 bytes, and the trailing shorts follow at a fixed offset.
        int lenSzActivityIcon = 40;	//数组szActivityIcon个数

        iRet = srcBuf.readCString(ref szActivityIcon, lenSzActivityIcon);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int lenSzTitle = 40;	//数组szTitle个数

        iRet = srcBuf.readCString(ref szTitle, lenSzTitle);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int lenSzContent = 40;	//数组szContent个数

        iRet = srcBuf.readCString(ref szContent, lenSzContent);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        int lenSzParameter2 = 40;	//数组szParameter2个数

        iRet = srcBuf.readCString(ref szParameter2, lenSzParameter2);

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Because the strings have fixed size, these shorts start at the same offset in every
        // record, unlike in the unpack layout.
        iRet = srcBuf.readInt16(ref nWeekStart);	//周开始

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt16(ref nWeekEnd);	//周结束

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readInt16(ref nUniqueID);	//个性化态度

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }


    /// <summary>
    /// buffer receives whatever text was produced, even when an inner print fails partway through.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

        buffer = destBuf.getVisualBuf();

        return iRet;
    }

    /// <summary>
    /// Appends one labelled line per field, in declaration order, and stops at the first failing
    /// print.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // Numeric fields use the "{0:d}" decimal format, so a value such as nActivityID 12 prints
        // as 12 after its bracketed label.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nActivityID]", "{0:d}", nActivityID);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTimeMode]", "{0:d}", nTimeMode);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeginTime]", "{0:d}", iBeginTime);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTime]", "{0:d}", iEndTime);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParameter]", "{0:d}", iParameter);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The four byte arrays go through printString rather than printVariable, with the same
        // indent and separator as the numeric lines.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szActivityIcon]", szActivityIcon);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", szContent);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szParameter2]", szParameter2);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The last three lines cover the trailing shorts, so the text order matches the pack
        // order.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nWeekStart]", "{0:d}", nWeekStart);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nWeekEnd]", "{0:d}", nWeekEnd);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nUniqueID]", "{0:d}", nUniqueID);
        
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        return iRet;
    }

    /// <summary>
    /// Only checks the arguments and wraps the array, then returns whatever the inner overload
    /// returns. sizeInfo is never assigned here.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // The read buffer is created only to pass on to the inner overload, which does not read
        // from it.
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
    /// Callers cannot get a record size from this type and must check the code.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

}
