/*
 * Holds one record of 38 Int32 values and three 93-byte zero-terminated text buffers, and converts
 * it to and from binary buffers and readable text. pack writes each string with a 4-byte length
 * prefix and a terminator, and unpack reads that same layout back while checking every string
 * length. load reads a different, fixed-width layout in which each string takes exactly 93 bytes.
 * Each byte[] overload checks the array, wraps it in a Tdr buffer object and delegates to the
 * buffer overload, which walks the fields in declaration order and stops at the first failing
 * call. unpack and load assign straight into the public fields, so a failure partway leaves the
 * earlier fields updated and the later ones unchanged.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO {
/// <summary>
/// Implements tsf4g_csharp_interface through construct, pack, unpack, load, visualize and
/// getSizeInfo. Each of these reports its outcome through a TdrError.ErrorType return value:
/// TDR_NO_ERROR means success, and any other value is passed back unchanged from the first helper
/// call that failed.
/// </summary>
public class EliteLevelConfigData : tsf4g_csharp_interface
{
    /// <summary>
    /// Gives each text member its own 93-byte array, and the new arrays start zero-filled. unpack
    /// measures its string limit against each array's actual length, while pack and load use the
    /// literal 93. Assigning an array of a different length to one of these fields therefore
    /// changes what unpack accepts but not what pack or load do.
    /// </summary>
    public EliteLevelConfigData ()
    {
        szName = new byte[93];
        szLvIcon = new byte[93];
        szMapName = new byte[93];
    }

    /// <summary>
    /// Both constants are 1, so every cutVer passed to pack, unpack or load ends up as 1. A cutVer
    /// of zero, or one above CURRVERSION, is replaced by CURRVERSION, and a result below
    /// BASEVERSION is refused with TDR_ERR_CUTVER_TOO_SMALL.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    /// <summary>
    /// Declaration order is the serialized order: pack, unpack, load and visualize all walk the
    /// members in this sequence. Adding, removing or reordering a field changes the binary layout,
    /// so the change must be made in all four methods alike.
    /// </summary>
    public Int32 iID;
    public Int32 iType;
    public Int32 iMode;
    public Int32 iChapter;
    /// <summary>
    /// Fixed 93-byte buffer holding zero-terminated text. pack accepts at most 92 bytes before the
    /// terminator, and unpack rejects a length prefix larger than this array's current length.
    /// </summary>
    public byte[] szName;
    public Int32 iLevelDescID;
    /// <summary>
    /// Same 93-byte zero-terminated layout and limits as szName, and it is serialized right after
    /// iLevelDescID.
    /// </summary>
    public byte[] szLvIcon;
    public Int32 iLevelOnceID;
    /// <summary>
    /// Same 93-byte zero-terminated layout and limits as szName. It is the last string in the
    /// record, and only Int32 fields follow it.
    /// </summary>
    public byte[] szMapName;
    public Int32 iPreLevelID;
    public Int32 iSuccessorLevelID;
    public Int32 iUnlockLevelID;
    public Int32 iEnterCost;
    public Int32 iCost;
    public Int32 iExp;
    public Int32 iTimesPerDay;
    public Int32 iGold;
    public Int32 iDropID;
    /// <summary>
    /// The numbered enemy, drop and drop-ID members are separate scalar fields, not arrays, so each
    /// one is written, read and printed on its own, in ascending number order.
    /// </summary>
    public Int32 iEnemy1;
    public Int32 iEnemy2;
    public Int32 iEnemy3;
    public Int32 iEnemy4;
    public Int32 iEnemy5;
    public Int32 iDrop1;
    public Int32 iDrop2;
    public Int32 iDrop3;
    public Int32 iDrop4;
    public Int32 iDrop5;
    public Int32 iDropID1;
    public Int32 iDropID2;
    public Int32 iDropID3;
    public Int32 iDropID4;
    public Int32 iDropID5;
    public Int32 iExtraDropID;
    /// <summary>
    /// The sweep fields alternate an ID and then a count for each of the three slots, and that
    /// interleaving is the order in which they are serialized.
    /// </summary>
    public Int32 iSweepItemID1;
    public Int32 iSweepItemCount1;
    public Int32 iSweepItemID2;
    public Int32 iSweepItemCount2;
    public Int32 iSweepItemID3;
    public Int32 iSweepItemCount3;
    public Int32 iLevelResourceConfig;

    /// <summary>
    /// Leaves every field as it is and reports TDR_NO_ERROR. The arrays the text members need come
    /// from the constructor, not from this method.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array. A size smaller than the
    /// array is allowed and becomes the limit handed to the writer.
    /// </summary>
    public TdrError.ErrorType pack(   ref byte[] buffer,   int size,   ref int usedSize,   UInt32 cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))  {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);
        // cutVer is passed through unchanged; the buffer overload does the version normalization.
        TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
            // buffer and usedSize are updated only on success, so after a failure usedSize keeps
            // the caller's value. Suppose cstrlen reports 0 for all three strings: the record is
            // then 38 four-byte integers plus three 5-byte strings (a 4-byte prefix and a
            // terminator each), 167 bytes, and each text byte adds one more.
            buffer = dstBuf.getBeginPtr();
            usedSize = dstBuf.getUsedSize();
        }
        return iRet;
    }

    /// <summary>
    /// Appends the fields to destBuf in declaration order and returns the first non-success code
    /// from the writer. When that happens, the bytes already appended stay in destBuf and the later
    /// fields are not written.
    /// </summary>
    public TdrError.ErrorType pack(   ref TdrWriteBuf destBuf,   UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or 7 both become 1 here. cutVer is not consulted after the check below, so
        // every field is written whatever version was asked for.
        if ( (cutVer == 0) || (CURRVERSION < cutVer) ) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // The integer writes all follow one pattern: write, then return at once on any error so
        // nothing after a failed field is written.
        iRet = destBuf.writeInt32(iID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iMode);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iChapter);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // Each string is written as a 4-byte length prefix, then its text bytes, then one zero
        // byte. The offset is saved here and the slot reserved first, because the length is known
        // only after the text has been written.
        int stringLenSizeSzName = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // Offset just past the reserved prefix. The prefix value is the distance from here to the
        // end of the terminator.
        int beginPosSzName = destBuf.getUsedSize();
        int strLenSzName = TdrTypeUtil.cstrlen(szName);
        // Refuses text whose cstrlen is 93 or more. The encoded form is the text plus its
        // terminator, so 92 is the longest text whose encoded form still fits a 93-byte array on
        // the unpack side.
        if (strLenSzName >= 93) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szName, strLenSzName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // The terminator is written explicitly because unpack requires the prefixed length to end
        // on a zero byte.
        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // For text of length 5, the writer has moved 5 + 1 bytes since beginPosSzName. So 6 is
        // back-patched into the slot at stringLenSizeSzName, and the whole string takes 10 bytes
        // in the stream.
        int stringLenInBufSzName = destBuf.getUsedSize() - beginPosSzName;
        iRet = destBuf.writeUInt32((UInt32)(stringLenInBufSzName), stringLenSizeSzName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iLevelDescID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // szLvIcon goes through the same reserve, write, terminate and back-patch sequence as
        // szName, with the same 92-byte text limit.
        int stringLenSizeSzLvIcon = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        int beginPosSzLvIcon = destBuf.getUsedSize();
        int strLenSzLvIcon = TdrTypeUtil.cstrlen(szLvIcon);
        if (strLenSzLvIcon >= 93) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szLvIcon, strLenSzLvIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        int stringLenInBufSzLvIcon = destBuf.getUsedSize() - beginPosSzLvIcon;
        iRet = destBuf.writeUInt32((UInt32)(stringLenInBufSzLvIcon), stringLenSizeSzLvIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iLevelOnceID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // szMapName goes through the same sequence. It is the last variable-length item, so every
        // byte after it comes from a fixed-width Int32.
        int stringLenSizeSzMapName = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        int beginPosSzMapName = destBuf.getUsedSize();
        int strLenSzMapName = TdrTypeUtil.cstrlen(szMapName);
        if (strLenSzMapName >= 93) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        iRet = destBuf.writeCString(szMapName, strLenSzMapName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeUInt8(0);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        int stringLenInBufSzMapName = destBuf.getUsedSize() - beginPosSzMapName;
        iRet = destBuf.writeUInt32((UInt32)(stringLenInBufSzMapName), stringLenSizeSzMapName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // From here on each field is a single writeInt32 in declaration order. Each result is
        // checked, so the first writer error ends the pack.
        iRet = destBuf.writeInt32(iPreLevelID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iSuccessorLevelID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iUnlockLevelID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iEnterCost);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iCost);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iExp);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iTimesPerDay);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iGold);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDropID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iEnemy1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iEnemy2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iEnemy3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iEnemy4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iEnemy5);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDrop1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDrop2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDrop3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDrop4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDrop5);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDropID1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDropID2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDropID3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDropID4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDropID5);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iExtraDropID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iSweepItemID1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iSweepItemCount1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iSweepItemID2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iSweepItemCount2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iSweepItemID3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iSweepItemCount3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // Last field of the record. The record is complete in destBuf only once this write
        // succeeds.
        iRet = destBuf.writeInt32(iLevelResourceConfig);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // Reaching this line means every write returned TDR_NO_ERROR, so iRet holds that value.
        return iRet;
    }

    /// <summary>
    /// Applies the same array and size checks as pack, then reads through a TdrReadBuf limited to
    /// size bytes.
    /// </summary>
    public TdrError.ErrorType unpack(   ref byte[] buffer,   int size,   ref int usedSize,   UInt32 cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))  {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // Unlike pack, usedSize is set whether or not unpack succeeded. After a failure it reports
        // the reader's position at the point where reading stopped.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads the layout that pack writes, assigning directly into the fields. On an error return,
    /// the fields read before the failure already hold new values and the rest keep their old ones,
    /// so a failed unpack can leave a mix.
    /// </summary>
    public TdrError.ErrorType unpack(   ref TdrReadBuf srcBuf,   UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ( (cutVer == 0) || (CURRVERSION < cutVer) ) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readInt32(ref iID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iMode);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iChapter);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        /* unpack member szName */
        UInt32 strLenSzName = 0;
        // The length prefix counts the terminator. It is checked against the bytes left in the
        // reader, against szName's array length and against a minimum of 1, all before any text is
        // copied.
        iRet = srcBuf.readUInt32(ref strLenSzName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // This check comes before the int casts below, so a prefix larger than the remaining input
        // is reported as TDR_ERR_SHORT_BUF_FOR_READ.
        if (strLenSzName > srcBuf.getLeftSize()) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // The limit is the array's actual length, 93 after construction. A prefix of 93 (92 text
        // bytes plus the terminator) is therefore the largest accepted.
        if ((int)(strLenSzName) > szName.GetLength(0)) { 
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // A prefix of 0 is refused: even empty text carries its terminator, and the index
        // strLenSzName-1 below would not name a byte in the array.
        if (1 > strLenSzName) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szName, (int)(strLenSzName));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // The byte at the end of the prefixed length must be the terminator.
        if (szName[strLenSzName-1] != 0) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // Also catches a zero byte inside the text. Take prefix 6 with the bytes a, b, zero, d, e,
        // zero: cstrlen gives 2, so 3 differs from 6 and the result is TDR_ERR_STR_LEN_CONFLICT.
        int realStrLenSzName = TdrTypeUtil.cstrlen(szName) + 1;
        if (strLenSzName != realStrLenSzName) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        iRet = srcBuf.readInt32(ref iLevelDescID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        /* unpack member szLvIcon */
        UInt32 strLenSzLvIcon = 0;
        // szLvIcon goes through the same prefix, bounds, terminator and embedded-zero checks as
        // szName, measured against its own array length.
        iRet = srcBuf.readUInt32(ref strLenSzLvIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        if (strLenSzLvIcon > srcBuf.getLeftSize()) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)(strLenSzLvIcon) > szLvIcon.GetLength(0)) { 
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > strLenSzLvIcon) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szLvIcon, (int)(strLenSzLvIcon));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        if (szLvIcon[strLenSzLvIcon-1] != 0) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int realStrLenSzLvIcon = TdrTypeUtil.cstrlen(szLvIcon) + 1;
        if (strLenSzLvIcon != realStrLenSzLvIcon) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        iRet = srcBuf.readInt32(ref iLevelOnceID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        /* unpack member szMapName */
        UInt32 strLenSzMapName = 0;
        // szMapName goes through the same checks against its own array. A failure here leaves
        // szName, szLvIcon and the integers before this point already overwritten.
        iRet = srcBuf.readUInt32(ref strLenSzMapName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        if (strLenSzMapName > srcBuf.getLeftSize()) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if ((int)(strLenSzMapName) > szMapName.GetLength(0)) { 
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if (1 > strLenSzMapName) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString(ref szMapName, (int)(strLenSzMapName));
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        if (szMapName[strLenSzMapName-1] != 0) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        int realStrLenSzMapName = TdrTypeUtil.cstrlen(szMapName) + 1;
        if (strLenSzMapName != realStrLenSzMapName) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The remaining fields are plain Int32 reads, in the same order pack writes them.
        iRet = srcBuf.readInt32(ref iPreLevelID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSuccessorLevelID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iUnlockLevelID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iEnterCost);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iCost);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iExp);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iTimesPerDay);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iGold);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDropID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iEnemy1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iEnemy2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iEnemy3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iEnemy4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iEnemy5);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDrop1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDrop2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDrop3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDrop4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDrop5);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDropID1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDropID2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDropID3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDropID4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDropID5);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iExtraDropID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSweepItemID1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSweepItemCount1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSweepItemID2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSweepItemCount2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSweepItemID3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSweepItemCount3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // Last field. A TDR_NO_ERROR return means one whole record was read, and the input may
        // still hold more bytes after it.
        iRet = srcBuf.readInt32(ref iLevelResourceConfig);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Same checks and usedSize behaviour as the unpack wrapper, but it delegates to load, which
    /// expects the fixed-width layout rather than pack's.
    /// </summary>
    public TdrError.ErrorType load(   ref byte[] buffer,   int size,   ref int usedSize,   UInt32 cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))  {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads a fixed-width record: every Int32 in declaration order, and each string as exactly 93
    /// raw bytes with no length prefix and no terminator or length checks. Taking each Int32 as
    /// four bytes, a record spans 38 × 4 + 3 × 93 = 431 bytes, so one successful load moves the
    /// reader 431 bytes.
    /// </summary>
    public TdrError.ErrorType load(   ref TdrReadBuf srcBuf,   UInt32 cutVer)
    {
        // Runs before any read. srcBuf is passed by ref, so the endian setting is applied to the
        // caller's reader and governs every read below.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Same cutVer normalization as pack and unpack, and cutVer is not used after this check.
        if ( (cutVer == 0) || (CURRVERSION < cutVer) ) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readInt32(ref this.iID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iMode);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iChapter);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        /* load member szName */
        int strLenSzName = 93;
        // Exactly 93 bytes are read into szName whatever its content. The input must supply all 93
        // bytes even for short text, and nothing here checks for a terminator.
        iRet = srcBuf.readCString(ref szName, (int)strLenSzName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iLevelDescID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        /* load member szLvIcon */
        int strLenSzLvIcon = 93;
        // szLvIcon likewise takes a fixed 93 bytes with no validation.
        iRet = srcBuf.readCString(ref szLvIcon, (int)strLenSzLvIcon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iLevelOnceID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        /* load member szMapName */
        int strLenSzMapName = 93;
        // szMapName takes the last fixed 93-byte block, and after it every read is a fixed-width
        // Int32.
        iRet = srcBuf.readCString(ref szMapName, (int)strLenSzMapName);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        // The remaining fields match pack and unpack in order and width, so the two binary layouts
        // differ only in how the three strings are stored.
        iRet = srcBuf.readInt32(ref this.iPreLevelID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iSuccessorLevelID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iUnlockLevelID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iEnterCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iExp);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iTimesPerDay);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iGold);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDropID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iEnemy1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iEnemy2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iEnemy3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iEnemy4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iEnemy5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDrop1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDrop2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDrop3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDrop4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDrop5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDropID1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDropID2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDropID3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDropID4);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iDropID5);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iExtraDropID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iSweepItemID1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iSweepItemCount1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iSweepItemID2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iSweepItemCount2);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iSweepItemID3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        iRet = srcBuf.readInt32(ref this.iSweepItemCount3);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        // Last field. As in unpack, an earlier failure leaves the fields before it overwritten.
        iRet = srcBuf.readInt32(ref this.iLevelResourceConfig);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
          return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Formats the record into a fresh TdrVisualBuf, then copies its text into buffer even when an
    /// error is returned. A failure still hands back the lines produced before it.
    /// </summary>
    public TdrError.ErrorType visualize(   ref string buffer,   int indent,   char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Emits one entry per field in declaration order, each labelled with the field name in
    /// brackets. indent and separator are passed unchanged to every call, so all entries share one
    /// indentation level.
    /// </summary>
    public TdrError.ErrorType visualize(   ref TdrVisualBuf destBuf,   int indent,   char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Integers go through printVariable with the decimal format string {0:d}.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMode]", "{0:d}", iMode);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChapter]", "{0:d}", iChapter);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        // The byte arrays go through printString, which takes the array itself instead of a format
        // string.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelDescID]", "{0:d}", iLevelDescID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLvIcon]", szLvIcon);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelOnceID]", "{0:d}", iLevelOnceID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMapName]", szMapName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreLevelID]", "{0:d}", iPreLevelID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuccessorLevelID]", "{0:d}", iSuccessorLevelID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockLevelID]", "{0:d}", iUnlockLevelID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnterCost]", "{0:d}", iEnterCost);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCost]", "{0:d}", iCost);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp]", "{0:d}", iExp);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTimesPerDay]", "{0:d}", iTimesPerDay);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGold]", "{0:d}", iGold);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID]", "{0:d}", iDropID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy1]", "{0:d}", iEnemy1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy2]", "{0:d}", iEnemy2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy3]", "{0:d}", iEnemy3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy4]", "{0:d}", iEnemy4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy5]", "{0:d}", iEnemy5);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop1]", "{0:d}", iDrop1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop2]", "{0:d}", iDrop2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop3]", "{0:d}", iDrop3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop4]", "{0:d}", iDrop4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop5]", "{0:d}", iDrop5);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID1]", "{0:d}", iDropID1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID2]", "{0:d}", iDropID2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID3]", "{0:d}", iDropID3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID4]", "{0:d}", iDropID4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID5]", "{0:d}", iDropID5);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExtraDropID]", "{0:d}", iExtraDropID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemID1]", "{0:d}", iSweepItemID1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemCount1]", "{0:d}", iSweepItemCount1);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemID2]", "{0:d}", iSweepItemID2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemCount2]", "{0:d}", iSweepItemCount2);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemID3]", "{0:d}", iSweepItemID3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemCount3]", "{0:d}", iSweepItemCount3);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        // Last entry. A TDR_NO_ERROR return means every field was printed.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelResourceConfig]", "{0:d}", iLevelResourceConfig);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
          return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Checks that the array is not empty and that size fits it, then wraps the array and
    /// delegates. Since the reader overload never computes a size, this method returns either
    /// TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO and never changes
    /// sizeInfo.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(   byte[] buffer,   int size,   ref UInt32 sizeInfo)
    {
        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
    /// Callers get no size information from this type.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(   TdrReadBuf srcBuf,   ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}

}
