/*
 * Holds one record of level settings, made of 38 int fields and three 93-byte zero-terminated
 * strings, and turns it into bytes and back through the tsf4g_tdr_csharp library. pack writes the
 * fields in a fixed order and puts a 4-byte size before each string; that size is filled in after
 * the string is written. unpack reads that same layout back and checks every size prefix against
 * the bytes that follow it. load uses the same field order but reads each string with a fixed 0x5d
 * count and no prefix, and visualize prints the fields as text in that order. Each byte[] or
 * string overload checks its arguments, wraps them in a library buffer and then calls the
 * buffer-based overload.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Every public method reports failure through a TdrError.ErrorType value and does not throw
    /// for the cases it checks. Callers must test the result. When a read fails partway, the fields
    /// read before the failure already hold new values and the later ones keep their old values.
    /// </summary>
    public class LevelConfigData : tsf4g_csharp_interface
    {
        /// <summary>
        /// The int fields are declared in alphabetical order, which is not the order they travel
        /// in. The wire order is the sequence used in load, pack and unpack: iID, iType, iMode and
        /// iChapter come first and iLevelResourceConfig comes last. visualize prints in that same
        /// sequence, so a field added or moved must change in all four methods together.
        /// </summary>
        public int iChapter;
        public int iCost;
        public int iDrop1;
        public int iDrop2;
        public int iDrop3;
        public int iDrop4;
        public int iDrop5;
        public int iDropID;
        public int iDropID1;
        public int iDropID2;
        public int iDropID3;
        public int iDropID4;
        public int iDropID5;
        public int iEnemy1;
        public int iEnemy2;
        public int iEnemy3;
        public int iEnemy4;
        public int iEnemy5;
        public int iEnterCost;
        public int iExp;
        public int iExtraDropID;
        public int iGold;
        public int iID;
        public int iLevelDescID;
        public int iLevelOnceID;
        public int iLevelResourceConfig;
        public int iMode;
        public int iPreLevelID;
        public int iSuccessorLevelID;
        public int iSweepItemCount1;
        public int iSweepItemCount2;
        public int iSweepItemCount3;
        public int iSweepItemID1;
        public int iSweepItemID2;
        public int iSweepItemID3;
        public int iTimesPerDay;
        public int iType;
        public int iUnlockLevelID;
        /// <summary>
        /// Both version bounds are 1. load, pack and unpack each turn a cutVer of 0, or one above
        /// CURRVERSION, into CURRVERSION, and reject one below BASEVERSION. With these values every
        /// uint cutVer ends up as 1, so TDR_ERR_CUTVER_TOO_SMALL can only be returned if the
        /// constants change.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Each string field is a 0x5d (93) byte buffer holding zero-terminated text. pack refuses
        /// text whose cstrlen is 93 or more, so at most 92 text bytes plus the terminator go out.
        /// unpack compares the size prefix with the array's current length, while pack and load use
        /// the fixed 0x5d value, so giving a field an array of another length moves only the unpack
        /// limit.
        /// </summary>
        public byte[] szLvIcon = new byte[0x5d];
        public byte[] szMapName = new byte[0x5d];
        public byte[] szName = new byte[0x5d];

        /// <summary>
        /// Changes no field and reports success. A new instance already holds zero in each int and
        /// 93 zero bytes in each string array, because of the field initializers and the language's
        /// default values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and leaves sizeInfo as the caller
        /// passed it, whatever srcBuf holds.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Rejects an empty array or a size larger than the array, then hands off to the TdrReadBuf
        /// overload. Its only possible results are TDR_ERR_INVALID_BUFFER_PARAMETER and
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrError.ErrorType errorn = this.getSizeInfo(new TdrReadBuf(ref buffer, size), ref sizeInfo);
            return errorn;
        }

        /// <summary>
        /// Reads every field in wire order from srcBuf and stops at the first read that fails,
        /// returning that read's error. The ints follow the same sequence as unpack. Only the three
        /// strings are read differently: here they take a fixed count instead of a size prefix.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Only load calls disableEndian on its buffer. pack and unpack leave the buffer's
            // setting as they find it.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Example of the mapping: a cutVer of 0 and a cutVer of 3 both become 1, and a cutVer
            // of 1 stays 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each readInt32 writes straight into the field through ref, so a failure later in the
            // sequence does not undo the fields already read.
            ret = srcBuf.readInt32(ref this.iID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iMode);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iChapter);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // No 4-byte size is read before the string. readCString is given the full 0x5d length,
            // so this string takes a fixed-width span. This method does not check the terminator
            // or compare the length, which unpack does.
            ret = srcBuf.readCString(ref this.szName, 0x5d);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iLevelDescID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Read with the same fixed 0x5d count as szName.
            ret = srcBuf.readCString(ref this.szLvIcon, 0x5d);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iLevelOnceID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Read with the same fixed 0x5d count as szName and szLvIcon.
            ret = srcBuf.readCString(ref this.szMapName, 0x5d);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iPreLevelID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSuccessorLevelID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iUnlockLevelID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnterCost);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCost);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iTimesPerDay);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iGold);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // iDropID is its own field, separate from iDropID1 to iDropID5. It comes before the
            // enemy slots, and the numbered drop IDs come much later.
            ret = srcBuf.readInt32(ref this.iDropID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The five enemy slots, then the five iDrop values, then the five iDropID values are
            // read as three runs of five. They are not interleaved by slot number.
            ret = srcBuf.readInt32(ref this.iEnemy1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnemy2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnemy3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnemy4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnemy5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDrop1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDrop2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDrop3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDrop4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDrop5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDropID1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDropID2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDropID3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDropID4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDropID5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iExtraDropID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The sweep fields alternate an item ID and its count for three slots: ID1, Count1,
            // ID2, Count2, ID3, Count3.
            ret = srcBuf.readInt32(ref this.iSweepItemID1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSweepItemCount1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSweepItemID2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSweepItemCount2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSweepItemID3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSweepItemCount3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The result of the last read is returned directly, so success here means all 38 ints
            // and the three fixed-width strings were read.
            return srcBuf.readInt32(ref this.iLevelResourceConfig);
        }

        /// <summary>
        /// Checks the array and size, reads through a TdrReadBuf built from them, and reports in
        /// usedSize the reader's used size at the point where load stopped.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or zero-length array is rejected before any reader is built, so on this path
            // and the oversize path below usedSize keeps its caller value.
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType errorn = this.load(ref srcBuf, cutVer);
            // usedSize is set on both success and failure. After a failure it still reflects the
            // bytes consumed before the failing read.
            usedSize = srcBuf.getUsedSize();
            return errorn;
        }

        /// <summary>
        /// Writes every field in the order unpack reads them. Each int goes out through writeInt32,
        /// and each string goes out as a 4-byte size slot, then the text bytes, then a zero byte.
        /// The first failed write ends the method with that error and leaves destBuf partly
        /// written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The first four ints go out before any string, which matches the first four reads in
            // unpack.
            ret = destBuf.writeInt32(this.iID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iMode);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iChapter);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The slot position is saved before space is reserved, because the string's size is
            // only known after the string is written. reserve(4) leaves the gap that writeUInt32
            // fills in further down.
            int nameSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // nameStart marks the first text byte. Measuring from here, rather than from
            // nameSizePos, keeps the 4-byte slot itself out of the recorded size.
            int nameStart = destBuf.getUsedSize();
            // cstrlen counts bytes up to the first zero, so any bytes after the terminator inside
            // the array are not sent.
            int nameLen = TdrTypeUtil.cstrlen(this.szName);
            // Example: a 92-byte name passes and is sent as 93 bytes with its terminator, which
            // exactly fills the 93-byte array on unpack. A cstrlen of 93 or more is refused here
            // before anything is written for the text.
            if (nameLen >= 0x5d)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szName, nameLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The terminator is written on its own because writeCString is only given the text
            // length. unpack requires the last byte covered by the prefix to be this zero.
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Example: szName holding abc gives nameLen 3, and 3 text bytes plus 1 zero make
            // nameSize 4. Empty text gives nameSize 1, which is the smallest size unpack accepts.
            int nameSize = destBuf.getUsedSize() - nameStart;
            // This writeUInt32 takes the saved nameSizePos, so the size lands in the reserved gap
            // before the text and is not added at the end.
            ret = destBuf.writeUInt32((uint) nameSize, nameSizePos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // iLevelDescID sits between the first and second strings on the wire, as it does in
            // load and unpack.
            ret = destBuf.writeInt32(this.iLevelDescID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // szLvIcon goes through the same steps as szName: reserve a slot, write the text,
            // write a zero, then fill the slot. It uses its own saved positions, so the three
            // strings do not share state.
            int lvIconSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int lvIconStart = destBuf.getUsedSize();
            int lvIconLen = TdrTypeUtil.cstrlen(this.szLvIcon);
            if (lvIconLen >= 0x5d)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szLvIcon, lvIconLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int lvIconSize = destBuf.getUsedSize() - lvIconStart;
            ret = destBuf.writeUInt32((uint) lvIconSize, lvIconSizePos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iLevelOnceID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // szMapName follows the same reserve, write, terminate and fill steps again.
            int mapNameSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int mapNameStart = destBuf.getUsedSize();
            int mapNameLen = TdrTypeUtil.cstrlen(this.szMapName);
            if (mapNameLen >= 0x5d)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szMapName, mapNameLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int mapNameSize = destBuf.getUsedSize() - mapNameStart;
            ret = destBuf.writeUInt32((uint) mapNameSize, mapNameSizePos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Every field after the third string is a plain int, written in the order unpack and
            // load read it.
            ret = destBuf.writeInt32(this.iPreLevelID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSuccessorLevelID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iUnlockLevelID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iEnterCost);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCost);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iTimesPerDay);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iGold);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDropID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Enemy, drop and drop ID fields go out as three runs of five, in the run order unpack
            // expects.
            ret = destBuf.writeInt32(this.iEnemy1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iEnemy2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iEnemy3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iEnemy4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iEnemy5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDrop1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDrop2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDrop3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDrop4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDrop5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDropID1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDropID2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDropID3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDropID4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iDropID5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iExtraDropID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Sweep item IDs and counts are written interleaved, the ID before the count, for
            // slots 1 to 3.
            ret = destBuf.writeInt32(this.iSweepItemID1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSweepItemCount1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSweepItemID2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSweepItemCount2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSweepItemID3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSweepItemCount3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The result of the last write is returned directly, so success here means the whole
            // record is in destBuf.
            return destBuf.writeInt32(this.iLevelResourceConfig);
        }

        /// <summary>
        /// Builds a TdrWriteBuf from the caller's array and size and packs into it. Only on success
        /// does it copy back the array from getBeginPtr and the used size.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // These are the same null, empty and oversize checks as the read overloads. Failing
            // them, or failing pack itself, leaves both buffer and usedSize as the caller passed
            // them.
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType errorn = this.pack(ref destBuf, cutVer);
            if (errorn == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer is reassigned to whatever getBeginPtr returns, so callers should read the
                // packed bytes through buffer after the call.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return errorn;
        }

        /// <summary>
        /// Reads the layout pack writes: the ints in the same sequence, and each string as a 4-byte
        /// size followed by that many bytes. Each string is checked in turn to fit the unread
        /// input, fit its array, be at least 1 byte, end in zero, and contain no earlier zero. Any
        /// check that fails returns at once.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // iID, iType, iMode and iChapter are four 32-bit reads before the first size prefix,
            // so input shorter than 16 bytes fails before any string check.
            ret = srcBuf.readInt32(ref this.iID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iMode);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iChapter);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            uint nameSize = 0;
            // The prefix is read as unsigned, so it cannot be negative. The checks that follow
            // bound it from above and from below.
            ret = srcBuf.readUInt32(ref nameSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The prefix is widened to long before the first comparison, so a prefix of 0x80000000
            // or more fails the check against the unread input.
            if (((long) nameSize) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Example: with the 93-byte szName array, a prefix of 94 gives
            // TDR_ERR_STR_LEN_TOO_BIG, while 93 is allowed.
            if (((int) nameSize) > this.szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A prefix of 0 would make the index nameSize - 1 below equal to -1.
            if (1 > nameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // The prefix is passed as the byte count, so this one read covers the text and its
            // terminator together.
            ret = srcBuf.readCString(ref this.szName, (int) nameSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The last byte covered by the prefix must be the zero pack wrote. Example: a prefix
            // of 4 over the bytes abcd fails here, while abc followed by a zero passes.
            if (this.szName[(int) nameSize - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // cstrlen stops at the first zero, so this equals nameSize only when that zero is the final
            // byte. For example, "abc\0" gives 3 + 1 = 4.
            int nameRealSize = TdrTypeUtil.cstrlen(this.szName) + 1;
            // Example of an inner zero: a prefix of 5 over the bytes a, b, zero, c, zero passes
            // the previous check. cstrlen gives 2, and 2 + 1 = 3 does not equal 5, so
            // TDR_ERR_STR_LEN_CONFLICT is returned.
            if (nameSize != nameRealSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // iLevelDescID is read only after szName has passed every check, so a bad name leaves
            // it and all later fields untouched.
            ret = srcBuf.readInt32(ref this.iLevelDescID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // szLvIcon goes through the same checks as szName, in the same order, against the
            // length of its own array.
            uint lvIconSize = 0;
            ret = srcBuf.readUInt32(ref lvIconSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Example: with 10 unread bytes left, a prefix of 11 fails here with
            // TDR_ERR_SHORT_BUF_FOR_READ before the array length is considered.
            if (((long) lvIconSize) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int) lvIconSize) > this.szLvIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // pack sends empty text as a 1-byte terminator, so a prefix of 0 never comes from
            // pack.
            if (1 > lvIconSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szLvIcon, (int) lvIconSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (this.szLvIcon[(int) lvIconSize - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int lvIconRealSize = TdrTypeUtil.cstrlen(this.szLvIcon) + 1;
            if (lvIconSize != lvIconRealSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            ret = srcBuf.readInt32(ref this.iLevelOnceID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // szMapName goes through the same checks again, against the length of its own array.
            uint mapNameSize = 0;
            ret = srcBuf.readUInt32(ref mapNameSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (((long) mapNameSize) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int) mapNameSize) > this.szMapName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > mapNameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szMapName, (int) mapNameSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (this.szMapName[(int) mapNameSize - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int mapNameRealSize = TdrTypeUtil.cstrlen(this.szMapName) + 1;
            if (mapNameSize != mapNameRealSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // From here to the end every field is a plain int, read in the order pack writes it.
            ret = srcBuf.readInt32(ref this.iPreLevelID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSuccessorLevelID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iUnlockLevelID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnterCost);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCost);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iTimesPerDay);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iGold);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // As in load, iDropID comes before the three runs of five enemy, drop and drop ID
            // values.
            ret = srcBuf.readInt32(ref this.iDropID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnemy1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnemy2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnemy3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnemy4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iEnemy5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDrop1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDrop2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDrop3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDrop4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDrop5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDropID1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDropID2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDropID3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDropID4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iDropID5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iExtraDropID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Sweep IDs and counts are read interleaved, the ID before the count, matching the
            // writes in pack.
            ret = srcBuf.readInt32(ref this.iSweepItemID1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSweepItemCount1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSweepItemID2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSweepItemCount2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSweepItemID3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSweepItemCount3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Success here means all 38 ints and the three strings were read and every string
            // check passed.
            return srcBuf.readInt32(ref this.iLevelResourceConfig);
        }

        /// <summary>
        /// Same pattern as the load overload: reject a null or empty array or a size beyond its
        /// length, unpack through a TdrReadBuf, and report the used size whether or not unpacking
        /// succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType errorn = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errorn;
        }

        /// <summary>
        /// Sends one labelled entry per field to destBuf through TdrBufUtil, in wire order, passing
        /// indent and separator through to each call. The first print that fails is returned and
        /// the later fields are not printed.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Each int is formatted with {0:d}, the decimal format, and labelled with its field
            // name in square brackets.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", new object[] { this.iID });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", new object[] { this.iType });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMode]", "{0:d}", new object[] { this.iMode });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChapter]", "{0:d}", new object[] { this.iChapter });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Strings are printed from the whole byte array through printString. The size prefix
            // that pack writes plays no part in the text output.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelDescID]", "{0:d}", new object[] { this.iLevelDescID });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLvIcon]", this.szLvIcon);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelOnceID]", "{0:d}", new object[] { this.iLevelOnceID });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMapName]", this.szMapName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreLevelID]", "{0:d}", new object[] { this.iPreLevelID });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuccessorLevelID]", "{0:d}", new object[] { this.iSuccessorLevelID });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockLevelID]", "{0:d}", new object[] { this.iUnlockLevelID });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnterCost]", "{0:d}", new object[] { this.iEnterCost });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCost]", "{0:d}", new object[] { this.iCost });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExp]", "{0:d}", new object[] { this.iExp });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTimesPerDay]", "{0:d}", new object[] { this.iTimesPerDay });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGold]", "{0:d}", new object[] { this.iGold });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID]", "{0:d}", new object[] { this.iDropID });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy1]", "{0:d}", new object[] { this.iEnemy1 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy2]", "{0:d}", new object[] { this.iEnemy2 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy3]", "{0:d}", new object[] { this.iEnemy3 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy4]", "{0:d}", new object[] { this.iEnemy4 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnemy5]", "{0:d}", new object[] { this.iEnemy5 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop1]", "{0:d}", new object[] { this.iDrop1 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop2]", "{0:d}", new object[] { this.iDrop2 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop3]", "{0:d}", new object[] { this.iDrop3 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop4]", "{0:d}", new object[] { this.iDrop4 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop5]", "{0:d}", new object[] { this.iDrop5 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID1]", "{0:d}", new object[] { this.iDropID1 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID2]", "{0:d}", new object[] { this.iDropID2 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID3]", "{0:d}", new object[] { this.iDropID3 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID4]", "{0:d}", new object[] { this.iDropID4 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID5]", "{0:d}", new object[] { this.iDropID5 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExtraDropID]", "{0:d}", new object[] { this.iExtraDropID });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemID1]", "{0:d}", new object[] { this.iSweepItemID1 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemCount1]", "{0:d}", new object[] { this.iSweepItemCount1 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemID2]", "{0:d}", new object[] { this.iSweepItemID2 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemCount2]", "{0:d}", new object[] { this.iSweepItemCount2 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemID3]", "{0:d}", new object[] { this.iSweepItemID3 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSweepItemCount3]", "{0:d}", new object[] { this.iSweepItemCount3 });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // iLevelResourceConfig is printed last, matching its place as the final field on the
            // wire.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelResourceConfig]", "{0:d}", new object[] { this.iLevelResourceConfig });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // At this point ret always equals TDR_NO_ERROR, since every failure has already
            // returned.
            return ret;
        }

        /// <summary>
        /// Collects the output of the TdrVisualBuf overload into a string.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new TdrVisualBuf is made on each call, so text from earlier calls is not carried
            // over.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType errorn = this.visualize(ref destBuf, indent, separator);
            // buffer is assigned even when visualize failed. On an error it holds the text printed
            // up to the field that failed.
            buffer = destBuf.getVisualBuf();
            return errorn;
        }
    }
}
