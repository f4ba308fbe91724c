/*
 * Converts one equipment record, an int ID, a 93-byte zero-terminated name and 31 int and float
 * stats, to and from the TDR buffer types of tsf4g_tdr_csharp, and renders it as text. Each
 * byte-array entry point checks the array, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf,
 * and hands off to the overload that takes that buffer. That overload walks the fields in one
 * fixed order and returns the first non-success code. In the layout pack and unpack share, the
 * name has a 4-byte length prefix. load instead reads the name as a fixed 93-byte slot.
 */
using tsf4g_tdr_csharp;
using RESCOMMON;
using RESINFO;
namespace RESINFO {
/// <summary>
/// The fields' declaration order is the order pack, unpack, load and visualize all use. A new field
/// has to go in at the same spot in all four, or packed bytes stop lining up with the fields that
/// read them.
/// </summary>
public class EquipData : tsf4g_csharp_interface {
    public  int    iID;
    /// <summary>
    /// Holds the name as zero-terminated bytes in a 93-byte array. pack accepts at most 92 bytes
    /// before the first zero, so the terminator still fits. unpack reads into this same array, so
    /// the array's length caps the length prefix unpack will accept.
    /// </summary>
    public  byte[] szName;
    /// <summary>
    /// From here through iGemType there are 31 numeric fields, each an int or a float, with no tags
    /// between them. Their byte order therefore depends on position alone.
    /// </summary>
    public  int    iQuality;
    public  int    iGrade;
    public  int    iLevel;
    public  int    iPower;
    public  int    iStr;
    public  int    iDex;
    public  int    iWit;
    public  int    iHp;
    public  int    iPhysiAtt;
    public  int    iMagicPower;
    public  int    iPhysiArmor;
    public  int    iMagicRes;
    public  float  fPhyDefRat;
    public  float  fMagDefRat;
    public  int    iPhysiCrit;
    public  float  fPhysiCritRat;
    public  float  fPhysiCritAdd;
    public  int    iMagicCrit;
    public  float  fMagicCritRat;
    public  int    iIgnorePhyDef;
    public  float  fIgnorePhyDefRat;
    public  int    iIgnoreMagDef;
    public  float  fIgnoreMagDefRat;
    public  int    iSuckBlood;
    public  float  fSuckBloodRat;
    public  int    iHpRecover;
    public  float  fHpRecoverRat;
    public  float  fDodge;
    public  float  fSkillAtkAdd;
    public  int    iSkillLevel;
    public  int    iGemType;
    /// <summary>
    /// These are the lowest and current layout versions. Every pack, unpack and load clamps its
    /// cutVer against them before any byte is written or read. No field is gated by version, so
    /// every field is always processed.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// unpack calls szName.GetLength(0) before reading, so the array allocated here must exist
    /// before any unpack call.
    /// </summary>
    public  EquipData() {
        szName = new byte[93];
    }
    /// <summary>
    /// Performs no initialization and always returns TDR_NO_ERROR. Field values come from the
    /// constructor and from C# default zeroing.
    /// </summary>
    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// <summary>
    /// Packs into the first size bytes of a caller's array. On success, buffer is set to the write
    /// buffer's start array and usedSize gets the byte count. On failure neither is touched, so
    /// usedSize keeps the value the caller passed in.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // Rejects a null array, an empty array, or a size larger than the array, so the
        // TdrWriteBuf never extends past the array's end.
        if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR == iRet ) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    /// <summary>
    /// Writes the record at the write buffer's current position and stops at the first failed
    /// write; bytes written before a failure stay in the buffer. For the name "abc", the output is
    /// 4 bytes of iID, a 4-byte prefix holding 4, the bytes a, b, c and a zero, then 31 four-byte
    /// fields: 136 bytes in all.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or one above CURRVERSION, means the current version. So 0 becomes 1, 5
        // becomes 1, and 1 stays 1.
        if ( 0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
            // Only a cutVer still below BASEVERSION after clamping returns here. With both
            // constants at 1, no input reaches this return; it matters only if BASEVERSION is
            // raised.
            if(BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = destBuf.writeInt32(iID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // Remembers where the 4-byte name length goes and reserves space for it, because the
        // length is known only after the name is written. iPackageBeginPos then marks where the
        // name bytes begin.
        int stPos = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        int iPackageBeginPos = destBuf.getUsedSize();
        // Counts the name bytes before the first zero. A count of 93 or more is refused with
        // TDR_ERR_STR_LEN_TOO_BIG, even though iID and the reserved prefix have already been
        // emitted by then.
        int iStrBufLen = TdrTypeUtil.cstrlen(szName);
        if((uint)iStrBufLen >= 93) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // The counted length is passed in, so only the bytes before the first zero are written,
        // not the whole 93-byte array.
        iRet = destBuf.writeCString(szName, iStrBufLen);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        byte cTmp=0;
        // Writes the terminator explicitly after the counted bytes. The packed name therefore
        // always ends in exactly one zero, which unpack checks for.
        iRet = destBuf.writeUInt8(cTmp);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // Back-patches the prefix at stPos with the number of bytes written since
        // iPackageBeginPos, which is the name length plus one. "abc" gives 4, and an empty name
        // gives 1.
        uint iPackage = (uint)(destBuf.getUsedSize()-iPackageBeginPos);
        iRet = destBuf.writeUInt32(iPackage, stPos);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The remaining fields follow in declaration order with no tag or length, so unpack must
        // read them in exactly this sequence.
        iRet = destBuf.writeInt32(iQuality);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iGrade);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iLevel);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iPower);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iStr);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iDex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iWit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iHp);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iPhysiAtt);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iMagicPower);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iPhysiArmor);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iMagicRes);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // Float fields use writeFloat and sit between the ints in declaration order. Each
        // position's write type must match its read type in unpack and load.
        iRet = destBuf.writeFloat(fPhyDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(fMagDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iPhysiCrit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(fPhysiCritRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(fPhysiCritAdd);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iMagicCrit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(fMagicCritRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iIgnorePhyDef);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(fIgnorePhyDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iIgnoreMagDef);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(fIgnoreMagDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iSuckBlood);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(fSuckBloodRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iHpRecover);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(fHpRecoverRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(fDodge);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeFloat(fSkillAtkAdd);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iSkillLevel);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = destBuf.writeInt32(iGemType);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // Reaching this point means every write succeeded, so iRet is TDR_NO_ERROR.
        return iRet;
    }
    /// <summary>
    /// Unpacks from the first size bytes of buffer, after the same checks pack makes. usedSize is
    /// set from the read buffer whether or not unpacking succeeded, so after a failure it shows the
    /// read position where reading stopped.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads a record laid out by pack and overwrites this object's fields as it goes. If it fails
    /// partway, earlier fields already hold new values while later ones keep their old values.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer ) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ( cutVer == 0 || CURRVERSION < cutVer) {
             cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readInt32(ref iID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        
        uint szName_PackPackageLen = 0;
        // Reads the name's length prefix, which counts the name bytes plus the terminator.
        iRet = srcBuf.readUInt32( ref szName_PackPackageLen );
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        
        // Before anything is copied, the prefix is checked against the unread bytes left, against
        // szName's capacity, and against a minimum of 1. A prefix of 0 is refused because even an
        // empty name carries its zero byte.
        if(szName_PackPackageLen > srcBuf.getLeftSize() ) {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        if( (int)szName_PackPackageLen > szName.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        if( 0 + 1 > szName_PackPackageLen) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        iRet = srcBuf.readCString( ref szName, (int)szName_PackPackageLen);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The last copied byte must be the terminator. For example, prefix 4 followed by the bytes
        // a, b, c, d fails here.
        if (szName[szName_PackPackageLen-1]!=0) {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The first zero must also be that last byte. The bytes a, 0, c, 0 pass the previous
        // check, but cstrlen gives 1, so 2 differs from prefix 4 and the name is refused as
        // conflicting.
        int szName_Len = TdrTypeUtil.cstrlen(szName)+1;
        if (szName_PackPackageLen!=szName_Len) { 
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The numeric fields follow in the same order and with the same types pack wrote them.
        iRet = srcBuf.readInt32(ref iQuality);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iGrade);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iLevel);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iPower);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iStr);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iWit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iHp);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iPhysiAtt);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iMagicPower);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iPhysiArmor);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iMagicRes);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fPhyDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fMagDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iPhysiCrit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fPhysiCritRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fPhysiCritAdd);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iMagicCrit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fMagicCritRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIgnorePhyDef);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fIgnorePhyDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIgnoreMagDef);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fIgnoreMagDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSuckBlood);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fSuckBloodRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iHpRecover);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fHpRecoverRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fDodge);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fSkillAtkAdd);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSkillLevel);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iGemType);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Makes the same array checks and reports usedSize the same way as unpack, but reads the
    /// fixed-slot layout handled by the overload below.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// <summary>
    /// Reads a record whose name fills a fixed 93-byte slot with no length prefix. Bytes produced
    /// by pack, which start the name with a 4-byte prefix, do not line up with this layout. Fields
    /// are overwritten in place, and a failure leaves the earlier ones already changed.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        // disableEndian is applied to the caller's buffer before the version check, so the setting
        // holds even when this method returns early.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ( 0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readInt32(ref iID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The name is read as a 93-byte block matching szName's size. None of unpack's prefix or
        // terminator checks are made.
        int szName_LoadSize = 93;
        iRet = srcBuf.readCString(ref szName, szName_LoadSize);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // After the name, the fields follow in the same order and types as in unpack. When the
        // name read consumes its 93 bytes, a whole record is 4 + 93 + 31 × 4 = 221 bytes.
        iRet = srcBuf.readInt32(ref iQuality);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iGrade);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iLevel);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iPower);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iStr);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iDex);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iWit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iHp);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iPhysiAtt);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iMagicPower);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iPhysiArmor);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iMagicRes);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fPhyDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fMagDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iPhysiCrit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fPhysiCritRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fPhysiCritAdd);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iMagicCrit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fMagicCritRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIgnorePhyDef);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fIgnorePhyDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iIgnoreMagDef);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fIgnoreMagDefRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSuckBlood);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fSuckBloodRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iHpRecover);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fHpRecoverRat);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fDodge);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readFloat(ref fSkillAtkAdd);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = srcBuf.readInt32(ref iSkillLevel);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // iGemType is the last field read. Any bytes after it stay unread and affect only the
        // usedSize the wrapper reports.
        iRet = srcBuf.readInt32(ref iGemType);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Formats into a fresh TdrVisualBuf and copies its text to buffer even when a print failed, so
    /// the string may hold only the fields printed before the failure.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    /// <summary>
    /// Appends one entry per field, in the same order as pack, each tagged with its bracketed field
    /// name and using the given indent and separator. Printing stops at the first failure.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Ints use {0:d} and floats further down use {0:g}, so a float of 0.25 prints as 0.25
        // rather than with fixed decimals.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iID]", "{0:d}", new object[]{iID});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        // The name is passed to printString as the raw byte array instead of going through a
        // format string.
        iRet = TdrBufUtil.printString(ref destBuf,indent,separator, "[szName]", szName);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iQuality]", "{0:d}", new object[]{iQuality});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iGrade]", "{0:d}", new object[]{iGrade});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iLevel]", "{0:d}", new object[]{iLevel});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iPower]", "{0:d}", new object[]{iPower});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iStr]", "{0:d}", new object[]{iStr});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iDex]", "{0:d}", new object[]{iDex});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iWit]", "{0:d}", new object[]{iWit});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iHp]", "{0:d}", new object[]{iHp});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iPhysiAtt]", "{0:d}", new object[]{iPhysiAtt});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iMagicPower]", "{0:d}", new object[]{iMagicPower});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iPhysiArmor]", "{0:d}", new object[]{iPhysiArmor});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iMagicRes]", "{0:d}", new object[]{iMagicRes});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fPhyDefRat]", "{0:g}", new object[]{fPhyDefRat});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fMagDefRat]", "{0:g}", new object[]{fMagDefRat});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iPhysiCrit]", "{0:d}", new object[]{iPhysiCrit});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fPhysiCritRat]", "{0:g}", new object[]{fPhysiCritRat});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fPhysiCritAdd]", "{0:g}", new object[]{fPhysiCritAdd});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iMagicCrit]", "{0:d}", new object[]{iMagicCrit});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fMagicCritRat]", "{0:g}", new object[]{fMagicCritRat});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iIgnorePhyDef]", "{0:d}", new object[]{iIgnorePhyDef});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fIgnorePhyDefRat]", "{0:g}", new object[]{fIgnorePhyDefRat});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iIgnoreMagDef]", "{0:d}", new object[]{iIgnoreMagDef});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fIgnoreMagDefRat]", "{0:g}", new object[]{fIgnoreMagDefRat});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iSuckBlood]", "{0:d}", new object[]{iSuckBlood});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fSuckBloodRat]", "{0:g}", new object[]{fSuckBloodRat});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iHpRecover]", "{0:d}", new object[]{iHpRecover});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fHpRecoverRat]", "{0:g}", new object[]{fHpRecoverRat});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fDodge]", "{0:g}", new object[]{fDodge});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[fSkillAtkAdd]", "{0:g}", new object[]{fSkillAtkAdd});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iSkillLevel]", "{0:d}", new object[]{iSkillLevel});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iGemType]", "{0:d}", new object[]{iGemType});
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Checks the array and size, wraps the array in a TdrReadBuf, and defers to the overload
    /// below, which fails for every input. So the only other code this method can return comes from
    /// its own array check.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
        if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo, so the
    /// caller's sizeInfo keeps its earlier value.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
