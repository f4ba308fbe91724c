/*
 * Holds one record of integer stats plus two zero-terminated byte strings and moves it between
 * memory and three other forms: a length-prefixed binary stream (pack and unpack), a fixed-width
 * binary layout (load) and labelled text (visualize). The byte-array overloads of pack, unpack and
 * load only check the buffer arguments, wrap the array in a TdrWriteBuf or TdrReadBuf, call the
 * buffer overload and report the bytes used. Every path walks the fields in one fixed order, from
 * iID through iMagDef with the two strings right after iLevel, so pack, unpack, load and visualize
 * must all change together whenever a field is added or moved. Each step returns the first
 * non-success TdrError code at once; a failed read leaves the fields read so far overwritten and
 * the rest as they were.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Implements tsf4g_csharp_interface; its public fields are read and written directly by the
/// methods below, and their order inside those methods, not in this list, fixes each field's place
/// in the binary layouts.
/// </summary>
public class WorldMonsterData : tsf4g_csharp_interface {
    /// <summary>
    /// Both versions are 1, so the cutVer normalisation in pack, unpack and load always settles on
    /// 1 and no field is skipped by version.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Written and read as a 32-bit integer, first in every layout.
        /// </summary>
        public int iID;
        public int iModel;
        public int iLevel;
        /// <summary>
        /// Zero-terminated byte string; the constructor gives it 93 bytes and pack refuses content
        /// of 93 bytes or more, so at most 92 bytes plus the terminator are sent.
        /// </summary>
        public byte [] szName;
        /// <summary>
        /// Same 93-byte rule as szName; it follows szName directly in every layout.
        /// </summary>
        public byte [] szDescription;
        public int iCost;
        public int iPower;
        public int iType;
        /// <summary>
        /// iProDrop1 to iProDrop3 go on the wire straight after iType, in numeric order.
        /// </summary>
        public int iProDrop1;
        public int iProDrop2;
        public int iProDrop3;
        /// <summary>
        /// The iFirstDrop fields come in three Type, ID, Num triples, each written as three
        /// consecutive integers before the iDrop triples.
        /// </summary>
        public int iFirstDropType1;
        public int iFirstDropID1;
        public int iFirstDropNum1;
        public int iFirstDropType2;
        public int iFirstDropID2;
        public int iFirstDropNum2;
        public int iFirstDropType3;
        public int iFirstDropID3;
        public int iFirstDropNum3;
        /// <summary>
        /// Same Type, ID, Num triple layout as the iFirstDrop fields, placed right after them.
        /// </summary>
        public int iDropType1;
        public int iDropID1;
        public int iDropNum1;
        public int iDropType2;
        public int iDropID2;
        public int iDropNum2;
        public int iDropType3;
        public int iDropID3;
        public int iDropNum3;
        /// <summary>
        /// The remaining integers close the record; iMagDef is the last value in every layout.
        /// </summary>
        public int iBattleLevel;
        public int iHP;
        public int iPhyAttack;
        public int iMagAttack;
        public int iPhyDef;
        public int iMagDef;
/// <summary>
/// Allocates both string arrays at 93 bytes; unpack checks incoming string lengths against these
/// array lengths, so replacing an array with one of another size changes what unpack accepts.
/// </summary>
public WorldMonsterData()
{
szName = new byte[93];
szDescription = new byte[93];
}

  /// <summary>
  /// Reports success without touching any field; the starting values are the constructor's empty
  /// arrays and the integers' default zero.
  /// </summary>
  public TdrError.ErrorType construct() {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
  }

  /// <summary>
  /// Packs into a caller array: size must not exceed the array length, and only the first size
  /// bytes are offered to the writer. On failure buffer and usedSize are left as passed in; on
  /// success buffer is set from the writer's getBeginPtr and usedSize holds the number of bytes
  /// written.
  /// </summary>
  public TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, uint cutVer) {
    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

    TdrError.ErrorType ret = pack(ref destBuf, cutVer);

    if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
      return ret;
    }

    buffer = destBuf.getBeginPtr();
    usedSize = destBuf.getUsedSize();
    return ret;
  }

  /// <summary>
  /// Writes every field in order to destBuf, each integer as a 32-bit value and each string as a
  /// 4-byte length slot, its bytes and a zero terminator.
  /// </summary>
  public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    // A cutVer of 0 or above CURRVERSION means the current version: for example 0 and 5 both
    // become 1.
    if (0 == cutVer || CURRVERSION < cutVer) {
      cutVer = CURRVERSION;
    }

    // Refuses a requested version older than the oldest layout this type can write.
    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    ret = destBuf.writeInt32(iID);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iModel);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iLevel);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    // Remember where the length slot starts and reserve it, because the string's length is only
    // known after its bytes have been written.
    int szName_szLenPos = destBuf.getUsedSize();
    ret = destBuf.reserve(4);
    if( ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    // Start of the string bytes; the length stored later is measured from here, so it does not
    // include the 4-byte slot itself.
    int szName_szUsedLen = destBuf.getUsedSize();

      // Only the bytes cstrlen counts are sent; a count of 93 or more would leave no room for the
      // terminator within unpack's 93-byte limit, so it is refused before the string bytes are
      // written.
      int string_length_szName = TdrTypeUtil.cstrlen(szName);
      if (string_length_szName >= 93) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      ret = destBuf.writeCString(szName, string_length_szName);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    // The terminator is written explicitly and counted in the stored length, which unpack requires
    // as the string's last byte.
    ret = destBuf.writeUInt8(0);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;


    // Back-fill the reserved slot with the bytes written since szName_szUsedLen: for a four-byte
    // name the writer moves 4 bytes plus the terminator, so 5 is stored at szName_szLenPos.
    int szName_iSizeInfo1 = destBuf.getUsedSize() - szName_szUsedLen;
    ret = destBuf.writeUInt32((uint)szName_iSizeInfo1, szName_szLenPos);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    // Same reserve, write, terminate and back-fill sequence as szName.
    int szDescription_szLenPos = destBuf.getUsedSize();
    ret = destBuf.reserve(4);
    if( ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    int szDescription_szUsedLen = destBuf.getUsedSize();

      int string_length_szDescription = TdrTypeUtil.cstrlen(szDescription);
      if (string_length_szDescription >= 93) {
        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
      }

      ret = destBuf.writeCString(szDescription, string_length_szDescription);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeUInt8(0);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;


    int szDescription_iSizeInfo1 = destBuf.getUsedSize() - szDescription_szUsedLen;
    ret = destBuf.writeUInt32((uint)szDescription_iSizeInfo1, szDescription_szLenPos);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    // The remaining integers follow in declaration order, which must match unpack and load
    // exactly.
    ret = destBuf.writeInt32(iCost);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iPower);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iType);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iProDrop1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iProDrop2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iProDrop3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iFirstDropType1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iFirstDropID1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iFirstDropNum1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iFirstDropType2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iFirstDropID2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iFirstDropNum2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iFirstDropType3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iFirstDropID3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iFirstDropNum3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iDropType1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iDropID1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iDropNum1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iDropType2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iDropID2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iDropNum2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iDropType3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iDropID3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iDropNum3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iBattleLevel);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iHP);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iPhyAttack);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iMagAttack);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iPhyDef);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    ret = destBuf.writeInt32(iMagDef);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    // Reached only when every write succeeded.
    return ret;
  }

  /// <summary>
  /// Checks the caller array like pack, then reads from its first size bytes. usedSize is set from
  /// the reader even when unpacking fails, so it then counts the bytes consumed up to the failing
  /// field.
  /// </summary>
  public TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer) {
    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

    usedSize = srcBuf.getUsedSize();

    return ret;
  }

  /// <summary>
  /// Reads the layout pack writes, in the same field order, straight into this object's fields; a
  /// failure partway leaves the earlier fields already replaced.
  /// </summary>
  public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    // Same version normalisation as pack: 0 or anything above 1 becomes 1.
    if (0 == cutVer || CURRVERSION < cutVer) {
      cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    ret = srcBuf.readInt32(ref iID);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iModel);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iLevel);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;


// Each string arrives as a 32-bit length that includes the terminator, followed by that many
// bytes.
uint szName_len = 0;
    ret = srcBuf.readUInt32(ref szName_len);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    // The length must fit in what is left of the buffer, so a corrupt prefix cannot make the read
    // run past size.
    if (szName_len > srcBuf.getLeftSize()) {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }

    // It must also fit the destination array, 93 bytes by default; a stored length of 94, for
    // example, is refused here.
    if (szName_len > szName.GetLength(0)) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }

    // A zero length is refused because even an empty string carries its terminator and is sent
    // with length 1.
    if(szName_len < 1) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }

    ret = srcBuf.readCString(ref szName, (int)szName_len);
    if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    // The last byte read must be the terminator.
    if (szName[szName_len - 1] != 0) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }

    // The stored length must also equal cstrlen plus one; a four-byte name with its terminator
    // passes as 4 + 1 = 5, and any other result is reported as a length conflict.
    long szName_nullTerminatedLen = (long)(TdrTypeUtil.cstrlen(szName) + 1);
    if (szName_len != szName_nullTerminatedLen) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }

// Same length-prefix checks as szName, applied to szDescription's array.
uint szDescription_len = 0;
    ret = srcBuf.readUInt32(ref szDescription_len);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    if (szDescription_len > srcBuf.getLeftSize()) {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
    }

    if (szDescription_len > szDescription.GetLength(0)) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    }

    if(szDescription_len < 1) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    }

    ret = srcBuf.readCString(ref szDescription, (int)szDescription_len);
    if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    if (szDescription[szDescription_len - 1] != 0) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }

    long szDescription_nullTerminatedLen = (long)(TdrTypeUtil.cstrlen(szDescription) + 1);
    if (szDescription_len != szDescription_nullTerminatedLen) {
      return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    }

    // The integers after the strings are read in the same order pack wrote them.
    ret = srcBuf.readInt32(ref iCost);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iPower);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iType);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iProDrop1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iProDrop2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iProDrop3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropType1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropID1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropNum1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropType2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropID2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropNum2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropType3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropID3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropNum3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropType1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropID1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropNum1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropType2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropID2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropNum2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropType3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropID3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropNum3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iBattleLevel);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iHP);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iPhyAttack);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iMagAttack);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iPhyDef);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iMagDef);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    // Success means every field has been replaced from the buffer.
    return ret;
  }

  /// <summary>
  /// Same argument check and usedSize reporting as the byte-array unpack, but for the fixed-width
  /// layout that load reads.
  /// </summary>
  public TdrError.ErrorType load (ref byte [] buffer, int size, ref int usedSize, uint cutVer) {
    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType ret = load(ref srcBuf, cutVer);

    usedSize = srcBuf.getUsedSize();

    return ret;
  }

  /// <summary>
  /// Reads a fixed-width layout with no length prefixes: integers in the same order as unpack and
  /// each string as a fixed 93-byte slot.
  /// </summary>
  public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer) {
    // Endian handling is disabled on the reader before any read, and because srcBuf is passed by
    // ref the change stays with a caller's own reader after load returns.
    srcBuf.disableEndian();

    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

    // Same version normalisation as pack and unpack.
    if (0 == cutVer || CURRVERSION < cutVer) {
      cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer) {
      return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    ret = srcBuf.readInt32(ref iID);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iModel);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iLevel);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    // The slot is a fixed 93 bytes, so the next field always starts 93 bytes later wherever the
    // string's terminator falls.
    int szName_loadLen = 93;
    ret = srcBuf.readCString(ref szName, szName_loadLen);
    if( ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    // Same fixed 93-byte slot for szDescription, directly after szName.
    int szDescription_loadLen = 93;
    ret = srcBuf.readCString(ref szDescription, szDescription_loadLen);
    if( ret != TdrError.ErrorType.TDR_NO_ERROR)
      return ret;

    // Integer order from here matches unpack and pack.
    ret = srcBuf.readInt32(ref iCost);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iPower);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iType);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iProDrop1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iProDrop2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iProDrop3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropType1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropID1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropNum1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropType2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropID2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropNum2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropType3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropID3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iFirstDropNum3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropType1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropID1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropNum1);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropType2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropID2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropNum2);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropType3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropID3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iDropNum3);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iBattleLevel);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iHP);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iPhyAttack);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iMagAttack);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iPhyDef);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = srcBuf.readInt32(ref iMagDef);
      if (ret!= TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    return ret;
  }

  /// <summary>
  /// Renders the fields into a fresh TdrVisualBuf and copies its text to buffer; the text is copied
  /// even when a field fails, so buffer then holds the entries produced before the failure.
  /// </summary>
  public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
  }

  /// <summary>
  /// Appends one labelled entry per field, in the same order as the binary layouts, using the given
  /// indent and separator; integers are formatted with {0:d}.
  /// </summary>
  public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModel]", "{0:d}", iModel);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    // Strings go through printString with the raw byte array rather than a format string.
    ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCost]", "{0:d}", iCost);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPower]", "{0:d}", iPower);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProDrop1]", "{0:d}", iProDrop1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProDrop2]", "{0:d}", iProDrop2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProDrop3]", "{0:d}", iProDrop3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstDropType1]", "{0:d}", iFirstDropType1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstDropID1]", "{0:d}", iFirstDropID1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstDropNum1]", "{0:d}", iFirstDropNum1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstDropType2]", "{0:d}", iFirstDropType2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstDropID2]", "{0:d}", iFirstDropID2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstDropNum2]", "{0:d}", iFirstDropNum2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstDropType3]", "{0:d}", iFirstDropType3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstDropID3]", "{0:d}", iFirstDropID3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstDropNum3]", "{0:d}", iFirstDropNum3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropType1]", "{0:d}", iDropType1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID1]", "{0:d}", iDropID1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropNum1]", "{0:d}", iDropNum1);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropType2]", "{0:d}", iDropType2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID2]", "{0:d}", iDropID2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropNum2]", "{0:d}", iDropNum2);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropType3]", "{0:d}", iDropType3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropID3]", "{0:d}", iDropID3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropNum3]", "{0:d}", iDropNum3);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleLevel]", "{0:d}", iBattleLevel);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHP]", "{0:d}", iHP);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhyAttack]", "{0:d}", iPhyAttack);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagAttack]", "{0:d}", iMagAttack);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhyDef]", "{0:d}", iPhyDef);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagDef]", "{0:d}", iMagDef);
    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        return ret;

    // Reached only when every field was printed.
    return ret;
  }

  /// <summary>
  /// Checks the array and size like the other wrappers and hands a reader over its first size bytes
  /// to the reader overload, returning its result unchanged.
  /// </summary>
  public TdrError.ErrorType getSizeInfo (byte [] buffer, int size, ref uint sizeInfo) {
    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
      return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

    TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

    return ret;
  }

  /// <summary>
  /// This type defines no size information, so this always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO
  /// and leaves sizeInfo as passed; the byte-array overload therefore returns that code too
  /// whenever its buffer check passes.
  /// </summary>
  public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo) {
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
  }

}
}
