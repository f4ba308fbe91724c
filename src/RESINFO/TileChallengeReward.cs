/*
 * Converts one thirteen-field tile challenge reward record between its object form, a byte layout
 * and readable text. pack writes the fields through a TdrWriteBuf, and unpack and load read them
 * back in the same order through a TdrReadBuf; load differs only in switching endian conversion
 * off first. visualize prints every field by name. Each byte-array or string overload checks the
 * buffer, wraps it, and hands the work to the matching buffer-object overload, which clamps cutVer
 * against the two version constants before touching any field. construct is separate from reading
 * and only sets defaults.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Rewards and tower strength for one tile challenge level, stored as a fixed 52-byte record.
    /// Int fields come first and float fields last.
    /// </summary>
    public class TileChallengeReward : tsf4g_csharp_interface
    {
        /// <summary>
        /// Offsets within the record follow declaration order: iLevel at 0, iTeamExp at 4, and so
        /// on, four bytes apart, so iHealthRatio occupies bytes 28 to 31.
        /// </summary>
        public int iLevel;
        public int iTeamExp;
        public int iHeroExp;
        public int iMinGold;
        public int iMaxGold;
        public int iDropID;
        public int iAttackRatio;
        public int iHealthRatio;
        /// <summary>
        /// The five floats fill offsets 32 to 51, with fTowerHp at 32 and fTowerMagDef at 48.
        /// </summary>
        public float fTowerHp;
        public float fTowerPhyAtk;
        public float fTowerMagAtk;
        public float fTowerPhyDef;
        public float fTowerMagDef;

        /// <summary>
        /// pack, unpack and load all compare cutVer against these two values. With both set to 1, a
        /// cutVer of 0, 1 or 7 ends up as 1 in each case.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Gives defaults before loading. iLevel starts at 1 while every other value starts at 0,
        /// so an unloaded record still reads as level 1.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iLevel = 1;
            iTeamExp = 0;
            iHeroExp = 0;
            iMinGold = 0;
            iMaxGold = 0;
            iDropID = 0;
            iAttackRatio = 0;
            iHealthRatio = 0;
            fTowerHp = 0;
            fTowerPhyAtk = 0;
            fTowerMagAtk = 0;
            fTowerPhyDef = 0;
            fTowerMagDef = 0;
            return iRet;
        }

        /// <summary>
        /// At least 52 bytes of size are needed to write the whole record. With less, the write
        /// fails partway and returns the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // A 52-byte array with size 53 is rejected here before any writer is built, and
            // nothing is written. The check does not compare size with the 52 bytes the record
            // needs.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The writer gets size rather than the array length. The check above keeps size no
            // larger than the array.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            // Routing through the buffer overload keeps both pack entry points writing an
            // identical layout. The version clamp happens inside that overload.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            // On failure the caller's buffer reference and usedSize are left as they were. On
            // success buffer takes whatever array the write buffer ends on.
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 stands for the current version. So 0 becomes 1, 3 becomes 1, and 1
            // stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // After this check cutVer is not read again, so any accepted version writes all
            // thirteen fields.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The wire layout is eight Int32 values followed by five floats, 13 × 4 = 52 bytes.
            // unpack, load and visualize all follow this same order, so a field added or moved
            // here must be added or moved there too.
            iRet = destBuf.writeInt32(iLevel);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iTeamExp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iHeroExp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iMinGold);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iMaxGold);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iDropID);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iAttackRatio);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iHealthRatio);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The tower values are written as 4-byte floats, not ints. Changing a field's type
            // changes how its 4 bytes are interpreted on read, even though the total size stays
            // the same.
            iRet = destBuf.writeFloat(fTowerHp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeFloat(fTowerPhyAtk);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeFloat(fTowerMagAtk);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeFloat(fTowerPhyDef);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeFloat(fTowerMagDef);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Uses the same buffer validation as pack. The reader wraps the caller's array, and
        /// unpack(ref TdrReadBuf) does the field reads.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            // Unlike pack, this overload never reassigns the caller's buffer reference.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // usedSize is written even when iRet is an error. Fields before the failing read are
            // already overwritten.
            usedSize = (int)srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// Reads with endian conversion left on. Fields are overwritten one at a time, and the
        /// method stops at the first failing read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // For example, a 20-byte source holds only iLevel through iMaxGold. The iDropID read
            // is then the first that can fail, and iDropID and every later field keep their
            // previous values.
            iRet = srcBuf.readInt32(ref iLevel);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iTeamExp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHeroExp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMinGold);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMaxGold);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iDropID);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAttackRatio);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHealthRatio);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Float reads begin at offset 32. They must stay readFloat to match the writeFloat
            // calls in pack, or the same bytes would be taken as integers.
            iRet = srcBuf.readFloat(ref fTowerHp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref fTowerPhyAtk);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref fTowerMagAtk);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref fTowerPhyDef);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref fTowerMagDef);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // After a full successful read the reader has taken 52 bytes, and the byte-array
            // overload reports that count as usedSize.
            return iRet;
        }

        /// <summary>
        /// Load path for resource table bytes, which are read in native order. The buffer rules are
        /// the same as for unpack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            // As in unpack, usedSize is assigned whatever iRet holds.
            usedSize = (int)srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the thirteen fields in pack's order. The endian switch below is its only
        /// difference from unpack(ref TdrReadBuf).
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // As in ThroneConfigData.load, endian conversion is off before any read, so this reads
            // native-order resource bytes. unpack reads the same bytes in converted order.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // The endian switch comes before this version check, so it stays off even when the
            // method returns early here.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iLevel);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iTeamExp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHeroExp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMinGold);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMaxGold);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iDropID);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAttackRatio);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHealthRatio);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref fTowerHp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref fTowerPhyAtk);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref fTowerMagAtk);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref fTowerPhyDef);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readFloat(ref fTowerMagDef);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Produces the same text as the buffer overload. The string is set even when an error
        /// stops printing partway.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new visual buffer on each call means the returned string holds only this record's
            // text.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints the fields in pack's order with one printVariable call each, and returns at the
        /// first error. Because the TdrVisualBuf is passed by ref, the caller controls the buffer
        /// the text goes into.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // {0:d} is the decimal integer format, so an iLevel of 12 prints as 12 and a negative
            // value keeps its sign.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTeamExp]", "{0:d}", iTeamExp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroExp]", "{0:d}", iHeroExp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMinGold]", "{0:d}", iMinGold);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxGold]", "{0:d}", iMaxGold);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID]", "{0:d}", iDropID);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackRatio]", "{0:d}", iAttackRatio);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHealthRatio]", "{0:d}", iHealthRatio);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Floats use the general format, so a value such as 1500.5 prints as written rather
            // than being cut to an integer.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fTowerHp]", "{0:g}", fTowerHp);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fTowerPhyAtk]", "{0:g}", fTowerPhyAtk);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fTowerMagAtk]", "{0:g}", fTowerMagAtk);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fTowerPhyDef]", "{0:g}", fTowerPhyDef);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fTowerMagDef]", "{0:g}", fTowerMagDef);

            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// buffer must not be null. Only the empty and size checks are made before building the
        /// reader.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // A size equal to the array length passes this check, while a size of 53 against a
            // 52-byte array fails it.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            // The overload called here does not read srcBuf, so sizeInfo keeps whatever value the
            // caller passed in.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This always returns the not-set error. Callers cannot learn the record length from the
        /// bytes and must use the fixed 52-byte layout.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
