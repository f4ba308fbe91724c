/*
 * Gives one item record a binary wire format and a readable text dump. The record has 22 integer
 * fields and four fixed-capacity byte buffers that hold zero-terminated strings. The pack methods
 * write the fields in a set order, and each string goes out with a 4-byte length prefix that is
 * filled in after its bytes are written. The unpack methods read that same layout back and check
 * every string prefix against the buffer and the array size. The load methods read a second layout
 * in which each string fills a fixed-width slot with no prefix. The visualize methods print every
 * field with its bracketed label. Each public byte-array or string overload wraps a TdrWriteBuf,
 * TdrReadBuf or TdrVisualBuf, calls the matching buffer overload and copies the results back out.
 */
using RESINFO;
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Implements tsf4g_csharp_interface, so callers can pack, unpack, load and visualize it
    /// through that interface. All data is held in public fields that the serialization methods
    /// read and write directly.
    /// </summary>
    public class ItemData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the four string buffers at 93, 93, 256 and 93 bytes; sizeof(byte) is 1, so
        /// each size is a byte count. Each size counts the terminating zero, so pack accepts at
        /// most 92 (or 255) content bytes, and unpack accepts a prefixed size up to the full array
        /// length.
        /// </summary>
        public ItemData ()
        {
            szName = new byte[(93)*sizeof(byte) ];
            szIconPath = new byte[(93)*sizeof(byte) ];
            szDescription = new byte[(256)*sizeof(byte) ];
            szOutputDesc = new byte[(93)*sizeof(byte) ];
        }
        /// <summary>
        /// Both versions are 1, and every method clamps cutVer into this range. As a result, any
        /// cutVer passed in ends up as 1 and all fields are always processed.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// pack, unpack, load and visualize each handle the fields in this declared order. Adding,
        /// removing or reordering a field means editing all four in step, or packed data will no
        /// longer read back correctly.
        /// </summary>
        public int iID;
        public int iType;
        public int iQuality;
        /// <summary>
        /// Holds a zero-terminated string. Only the bytes before the first zero count as content
        /// when the length is measured with cstrlen.
        /// </summary>
        public byte[] szName;
        public byte[] szIconPath;
        public byte[] szDescription;
        public int iPrice;
        public int iCanSale;
        public int iPileNumber;
        public int iMagicExp;
        public int iMagicCost;
        public int iMoneyPrice;
        public int iDiamondPrice;
        public int iArenaCoinPrice;
        public int iMOBACoinPrice;
        public int iBattleEndCoinPrice;
        public int iTribeCoinPrice;
        public int iUseID;
        public int iUseTypeID;
        public int iUseTypePara;
        /// <summary>
        /// In the wire order this string comes between iUseTypePara and iOutputPath1. It is the
        /// only string placed after the long run of integer fields, so it splits that run in two.
        /// </summary>
        public byte[] szOutputDesc;
        public int iOutputPath1;
        public int iOutputPath2;
        public int iOutputPath3;
        public int iTopArenaPrice;
        public int iCompetitionPrice;
        /// <summary>
        /// Allocates nothing and changes no field, because the constructor has already sized the
        /// arrays. It always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Packs into a caller-supplied byte array and reports how many bytes were written. size is
        /// the writable length and must not be larger than the array.
        /// </summary>
        public TdrError.ErrorType pack( ref  byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            // Rejects a null or empty array, and a size larger than the array, before a write
            // buffer is built. For example, a 64-byte array with size 100 returns
            // TDR_ERR_INVALID_BUFFER_PARAMETER, and nothing is written.
            if (null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, (int)size);
            
            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
            
            // buffer and usedSize are replaced only on success. After a failure the caller's array
            // reference and usedSize keep their earlier values.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes each field in order and returns the first non-success code it meets. A failure
        /// part-way through leaves the fields written so far in destBuf.
        /// </summary>
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes the requested version: 0 means "current", and anything newer than
            // CURRVERSION is clamped down. For example, cutVer 5 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // Only a cutVer below BASEVERSION is refused. With BASEVERSION at 1, the clamped value
            // always passes.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each integer field is cast to Int32 and written as 4 bytes, so every integer adds
            // exactly 4 to the used size.
            iRet = destBuf.writeInt32( (Int32)iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Records the offset of a 4-byte length slot and reserves it before the string is
            // written. iUsed3 marks where the string bytes start, so the true size can be worked
            // out and written back into the slot afterwards.
            int iCurOff2 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsed3 = destBuf.getUsedSize();

            // cstrlen counts the bytes before the first zero, and the content must leave room for
            // the terminator. For example, 92 bytes pass, while 93 bytes (or an array with no zero
            // in its first 93 bytes) return TDR_ERR_STR_LEN_TOO_BIG.
            int iStrLen4 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
            if (iStrLen4 >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString( szName, iStrLen4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // writeCString is given only the content length, so the terminating zero is written as
            // a separate byte. unpack relies on that zero being the last byte of the prefixed
            // size.
            iRet = destBuf.writeUInt8( (byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The stored size is the number of bytes written since the slot, so it includes the
            // terminator. For example, "Sword" writes 5 bytes plus 1, and 6 is written back at
            // offset iCurOff2. The length slot itself is not counted.
            UInt32 iStrSize5 = (UInt32)(destBuf.getUsedSize() - iUsed3);
            iRet = destBuf.writeUInt32(iStrSize5, iCurOff2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCurOff6 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsed7 = destBuf.getUsedSize();

            // Same reserve, measure, write and backfill pattern as szName, also with a 92-byte
            // content limit.
            int iStrLen8 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIconPath);
            if (iStrLen8 >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString( szIconPath, iStrLen8);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8( (byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            UInt32 iStrSize9 = (UInt32)(destBuf.getUsedSize() - iUsed7);
            iRet = destBuf.writeUInt32(iStrSize9, iCurOff6);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCurOff10 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsed11 = destBuf.getUsedSize();

            // The description buffer is 256 bytes, so up to 255 content bytes are allowed here.
            // The limit comes from this constant, not from the array's current length.
            int iStrLen12 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDescription);
            if (iStrLen12 >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString( szDescription, iStrLen12);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8( (byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            UInt32 iStrSize13 = (UInt32)(destBuf.getUsedSize() - iUsed11);
            iRet = destBuf.writeUInt32(iStrSize13, iCurOff10);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The next fourteen integers, from iPrice to iUseTypePara, are written in a row with
            // no strings between them.
            iRet = destBuf.writeInt32( (Int32)iPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iCanSale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iPileNumber);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iMagicExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iMagicCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iMoneyPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iDiamondPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iArenaCoinPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iMOBACoinPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iBattleEndCoinPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iTribeCoinPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iUseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iUseTypeID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iUseTypePara);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last string follows the same slot-and-backfill pattern, so its length prefix
            // sits right after iUseTypePara.
            int iCurOff14 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsed15 = destBuf.getUsedSize();

            int iStrLen16 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOutputDesc);
            if (iStrLen16 >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            iRet = destBuf.writeCString( szOutputDesc, iStrLen16);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8( (byte)(0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            UInt32 iStrSize17 = (UInt32)(destBuf.getUsedSize() - iUsed15);
            iRet = destBuf.writeUInt32(iStrSize17, iCurOff14);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iOutputPath1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iOutputPath2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iOutputPath3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( (Int32)iTopArenaPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // With all four strings empty, the record packs to 108 bytes: 22 integers give 88
            // bytes, and each string adds a 4-byte prefix plus 1 terminator byte, which is 20
            // more.
            iRet = destBuf.writeInt32( (Int32)iCompetitionPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Reads from a byte array in which only the first size bytes are valid. usedSize is set
        /// even when unpacking fails, so on error it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The read buffer covers only the first size bytes, so a string prefix is checked
            // against what remains within that bound, not the whole array.
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);

            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fields back in the order pack wrote them, straight into this object. Fields
        /// read before a failure keep their new values, and the fields after it keep their old
        /// ones.
        /// </summary>
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps cutVer the same way pack does, so data packed at any requested version is
            // read as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iType );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iQuality );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reads the 4-byte size that pack backfilled. That size covers the string bytes and
            // the terminator, but not the prefix itself.
            UInt32 iStrSize18 = (uint)(0);
            iRet = srcBuf.readUInt32( ref iStrSize18);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The checks run in this order: bytes left in the buffer, then array capacity, then
            // the minimum size. A prefix larger than the remaining data is reported as a short
            // buffer, even if it would also be too big for the array.
            if (iStrSize18 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iStrSize18 > szName.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A zero size is rejected because even an empty string carries its terminator. The
            // smallest valid prefix is therefore 1.
            if (1 > iStrSize18)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            iRet = srcBuf.readCString( ref szName, (int)iStrSize18);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The byte at the last prefixed position must be zero. A string sent without its
            // terminator fails here, after its bytes have already been copied into szName.
            if ((byte)(0) != szName[iStrSize18 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The first zero must be the last byte, so the string may hold no zero inside it. For
            // example, prefix 6 with "Sword\0" gives 5+1=6 and passes, while "Sw\0rd\0" gives
            // 2+1=3, which is not 6, and returns TDR_ERR_STR_LEN_CONFLICT.
            int iStrLen19 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName) + 1;
            if (iStrSize18 != iStrLen19 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            UInt32 iStrSize20 = (uint)(0);
            iRet = srcBuf.readUInt32( ref iStrSize20);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (iStrSize20 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Same checks for the icon path, with the 93-byte array as the upper bound.
            if ((int)iStrSize20 > szIconPath.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iStrSize20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            iRet = srcBuf.readCString( ref szIconPath, (int)iStrSize20);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if ((byte)(0) != szIconPath[iStrSize20 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int iStrLen21 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIconPath) + 1;
            if (iStrSize20 != iStrLen21 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            UInt32 iStrSize22 = (uint)(0);
            iRet = srcBuf.readUInt32( ref iStrSize22);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (iStrSize22 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The upper bound here is szDescription's array length, which the constructor sets to
            // 256. Replacing the array with a different size would change this limit but not
            // pack's constant.
            if ((int)iStrSize22 > szDescription.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iStrSize22)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            iRet = srcBuf.readCString( ref szDescription, (int)iStrSize22);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if ((byte)(0) != szDescription[iStrSize22 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int iStrLen23 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDescription) + 1;
            if (iStrSize22 != iStrLen23 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readInt32( ref iPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iCanSale );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iPileNumber );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iMagicExp );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iMagicCost );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iMoneyPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iDiamondPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iArenaCoinPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iMOBACoinPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iBattleEndCoinPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iTribeCoinPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iUseID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iUseTypeID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iUseTypePara );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The output description is read between iUseTypePara and iOutputPath1, matching its
            // place in pack.
            UInt32 iStrSize24 = (uint)(0);
            iRet = srcBuf.readUInt32( ref iStrSize24);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (iStrSize24 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iStrSize24 > szOutputDesc.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iStrSize24)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            // As with the other strings, the bytes are copied before the terminator and
            // embedded-zero checks run. A conflict error can therefore leave szOutputDesc holding
            // the rejected bytes.
            iRet = srcBuf.readCString( ref szOutputDesc, (int)iStrSize24);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if ((byte)(0) != szOutputDesc[iStrSize24 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int iStrLen25 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szOutputDesc) + 1;
            if (iStrSize24 != iStrLen25 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readInt32( ref iOutputPath1 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iOutputPath2 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iOutputPath3 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iTopArenaPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iCompetitionPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// Same parameter checks and usedSize reporting as the unpack wrapper, but it reads the
        /// fixed-slot layout through load.
        /// </summary>
        public TdrError.ErrorType load( ref  byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (null == buffer || 0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, (int)size);
            
            TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
            
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads a layout in which the integers sit in the same order as pack's, but each string
        /// fills a fixed-width slot with no length prefix. Unlike unpack, it makes no terminator or
        /// embedded-zero checks after reading a string.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf,  uint cutVer)
        {
            // Called before any field is read, so every read in this method uses the buffer's
            // disabled-endian setting rather than the one unpack uses.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iType );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iQuality );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Passes the buffer's full capacity as the count, the same argument unpack gives as
            // its prefixed size. szName therefore takes a fixed 93-byte slot whatever its content
            // length.
            int iMaxSize26   = 93;
            iRet = srcBuf.readCString( ref szName , iMaxSize26);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iMaxSize27   = 93;
            iRet = srcBuf.readCString( ref szIconPath , iMaxSize27);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The description slot is 256 bytes, matching its array, so an all-empty record loaded
            // this way spans 88 + 93 + 93 + 256 + 93 = 623 bytes.
            int iMaxSize28   = 256;
            iRet = srcBuf.readCString( ref szDescription , iMaxSize28);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iCanSale );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iPileNumber );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iMagicExp );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iMagicCost );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iMoneyPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iDiamondPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iArenaCoinPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iMOBACoinPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iBattleEndCoinPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iTribeCoinPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iUseID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iUseTypeID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iUseTypePara );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The output description slot is read between iUseTypePara and iOutputPath1, keeping
            // the same field order as pack and unpack.
            int iMaxSize29   = 93;
            iRet = srcBuf.readCString( ref szOutputDesc , iMaxSize29);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iOutputPath1 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iOutputPath2 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iOutputPath3 );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iTopArenaPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iCompetitionPrice );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds a fresh text buffer and returns its contents through buffer. The text is copied
        /// out even on failure, so a partial dump is returned along with the error code.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
            
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints one entry per field, in the serialization order, with the field name in brackets
        /// as its label. indent and separator are passed unchanged to every print call.
        /// </summary>
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Integer fields are formatted with "{0:d}", which prints plain decimal with a leading
            // minus sign for negative values.
            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iID]", "{0:d}", iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iType]", "{0:d}", iType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iQuality]", "{0:d}", iQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Strings go through printString with the raw byte array rather than through a format
            // string.
            iRet = TdrBufUtil.printString( ref destBuf, indent, (char)separator, "[szName]", szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString( ref destBuf, indent, (char)separator, "[szIconPath]", szIconPath);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString( ref destBuf, indent, (char)separator, "[szDescription]", szDescription);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iPrice]", "{0:d}", iPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iCanSale]", "{0:d}", iCanSale);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iPileNumber]", "{0:d}", iPileNumber);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iMagicExp]", "{0:d}", iMagicExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iMagicCost]", "{0:d}", iMagicCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iMoneyPrice]", "{0:d}", iMoneyPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iDiamondPrice]", "{0:d}", iDiamondPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iArenaCoinPrice]", "{0:d}", iArenaCoinPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iMOBACoinPrice]", "{0:d}", iMOBACoinPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iBattleEndCoinPrice]", "{0:d}", iBattleEndCoinPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iTribeCoinPrice]", "{0:d}", iTribeCoinPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iUseID]", "{0:d}", iUseID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iUseTypeID]", "{0:d}", iUseTypeID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iUseTypePara]", "{0:d}", iUseTypePara);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString( ref destBuf, indent, (char)separator, "[szOutputDesc]", szOutputDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iOutputPath1]", "{0:d}", iOutputPath1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iOutputPath2]", "{0:d}", iOutputPath2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iOutputPath3]", "{0:d}", iOutputPath3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iTopArenaPrice]", "{0:d}", iTopArenaPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable( ref destBuf, indent, (char)separator, "[iCompetitionPrice]", "{0:d}", iCompetitionPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks only the buffer's length and size before building a read buffer. The inner
        /// overload it calls ignores that buffer and returns its fixed code.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || (int)size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, (int)size);

            TdrError.ErrorType iRet =getSizeInfo(hostBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Never reads srcBuf and never assigns sizeInfo. Every call returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot learn a packed length from this record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
