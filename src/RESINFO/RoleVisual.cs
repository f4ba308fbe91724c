/*
 * Holds one role record (two unsigned integers, eight fixed 64-byte zero-terminated text buffers
 * and a trailing signed integer) and converts it to and from bytes through the TDR buffer classes.
 * pack writes the fields in declaration order and gives each string a 4-byte length prefix that
 * counts its bytes plus terminator. unpack reads that same layout back and rejects any length that
 * disagrees with where the terminator sits. load instead reads a fixed-width layout with no
 * prefixes, 64 raw bytes per string, after turning off the reader's endian handling, and visualize
 * renders every field as text. Each byte-array overload only checks its arguments, wraps them in a
 * TDR buffer and delegates to the buffer-based overload of the same name; the read paths assign
 * each public field as soon as it is read.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
   /// <summary>
   /// Each instance is both the data and its codec: unpack and load overwrite the public fields in
   /// place, and pack and visualize read them as they stand at call time. All eight byte arrays are
   /// allocated at 64 bytes when the object is created.
   /// </summary>
   public class RoleVisual : tsf4g_csharp_interface
   {
       /// <summary>
       /// 编译期版本
       /// </summary>
       public static readonly uint BASEVERSION = 1;
       /// <summary>
       /// 当前版本
       /// </summary>
       public static readonly uint CURRVERSION = 1;
   
       /// <summary>
       /// Written and read as 4-byte unsigned values and placed before any string in every binary
       /// layout here, so they always sit at offsets 0 and 4.
       /// </summary>
       public uint dwRoleID;
       public uint dwLevel;
       /// <summary>
       /// Each text buffer holds a zero-terminated byte string. pack accepts at most 63 bytes
       /// before the first zero so the terminator still fits in 64. unpack refuses a prefixed
       /// length larger than the array, and load copies all 64 bytes as they stand.
       /// </summary>
       public byte[] szPrefab = new byte[64];
       public byte[] szBulletPrefab = new byte[64];
       public byte[] szBulletIcon = new byte[64];
       public byte[] szBulletHitPrefab = new byte[64];
       public byte[] szLinkPrefab = new byte[64];
       public byte[] szExplodePrefab = new byte[64];
       public byte[] szSkillEffectPrefab = new byte[64];
       public byte[] szSkillBackgroudPrefab = new byte[64];
       /// <summary>
       /// The only signed field. It comes after all eight strings in pack, unpack and load, so in
       /// packed data its offset shifts with the string lengths.
       /// </summary>
       public int iBackPrefab;
       /// <summary>
       /// Returns TDR_NO_ERROR without touching any field; the field values come only from the
       /// initializers above.
       /// </summary>
       public TdrError.ErrorType construct()
       {
           // No field is reset here, so calling construct on a used instance keeps its current
           // data.
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           
           return iRet;
       }
   
       /// <summary>
       /// Checks that the buffer exists and is non-empty and that size does not exceed its length,
       /// then packs into at most size bytes. Only on success are the buffer reference and usedSize
       /// written back; on any failure both ref arguments keep their incoming values.
       /// </summary>
       public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
       {
           
           // size is the byte budget for the writer and may be smaller than the array but not
           // larger. An empty array is refused even when size is 0.
           if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }
           
           TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
           // cutVer is passed through unchanged; the buffer-based overload does the clamping.
           TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
           
           if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
           {
               // The array is taken back from the writer, so the caller holds whatever array the
               // writer ended with, and usedSize counts only the bytes this record produced.
               buffer = destBuf.getBeginPtr();
               usedSize = destBuf.getUsedSize();
           }
           
           return iRet;
       }
   
       /// <summary>
       /// Writes the fields in declaration order, stops at the first write error and returns it,
       /// and leaves any bytes already written in the buffer. With every string empty the output is
       /// 4+4+8*(4+1)+4 = 52 bytes. With every string at the 63-byte limit it is 4+4+8*(4+63+1)+4 =
       /// 556 bytes.
       /// </summary>
       public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           
           // A cutVer of 0 means the current version, and larger values are clamped down. With
           // BASEVERSION and CURRVERSION both 1, any input ends up as 1, and no write below
           // depends on cutVer.
           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if (BASEVERSION > cutVer)
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }
           iRet = destBuf.writeUInt32(dwRoleID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = destBuf.writeUInt32(dwLevel);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
          {
           // Records where the 4-byte length prefix goes and reserves it now; it is filled in once
           // the string's byte count is known.
           int pkgPos = destBuf.getUsedSize();
           iRet = destBuf.reserve(4);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
           // strPos marks the first content byte, just after the reserved prefix, so the later
           // difference counts only content plus terminator.
           int strPos = destBuf.getUsedSize();
           // strLen is the count cstrlen reports for the array. A count of 64 or more is rejected
           // because, with the terminator added below, the string would not fit the 64-byte field
           // that unpack reads back.
           int strLen  = TdrTypeUtil.cstrlen(szPrefab);
           if (strLen >=64)
           {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
           }
           // Writes the strLen content bytes; the terminator is added separately just below, so
           // the prefix must include it.
           iRet = destBuf.writeCString(szPrefab,  strLen);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
               
           // Explicit zero terminator. unpack requires the last prefixed byte to be exactly this
           // zero.
           iRet =  destBuf.writeUInt8(0);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
               // Back-patches the prefix at pkgPos with the bytes written since strPos. For "abc",
               // strLen is 3, and adding the terminator makes the prefix 4.
               int usedLen = destBuf.getUsedSize() - strPos;
               iRet = destBuf.writeUInt32((uint)usedLen, pkgPos);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
          }
   
          {
           // Same reserve, write, terminate and back-patch sequence for szBulletPrefab. The eight
           // blocks must stay in the same order as in unpack, since nothing in the data names the
           // fields.
           int pkgPos = destBuf.getUsedSize();
           iRet = destBuf.reserve(4);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
           int strPos = destBuf.getUsedSize();
           int strLen  = TdrTypeUtil.cstrlen(szBulletPrefab);
           if (strLen >=64)
           {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
           }
           iRet = destBuf.writeCString(szBulletPrefab,  strLen);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
               
           iRet =  destBuf.writeUInt8(0);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
               int usedLen = destBuf.getUsedSize() - strPos;
               iRet = destBuf.writeUInt32((uint)usedLen, pkgPos);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
          }
   
          {
           // Third prefixed string. The 63-byte content limit and the back-patched prefix work
           // exactly as for szPrefab.
           int pkgPos = destBuf.getUsedSize();
           iRet = destBuf.reserve(4);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
           int strPos = destBuf.getUsedSize();
           int strLen  = TdrTypeUtil.cstrlen(szBulletIcon);
           if (strLen >=64)
           {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
           }
           iRet = destBuf.writeCString(szBulletIcon,  strLen);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
               
           iRet =  destBuf.writeUInt8(0);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
               int usedLen = destBuf.getUsedSize() - strPos;
               iRet = destBuf.writeUInt32((uint)usedLen, pkgPos);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
          }
   
          {
           // Fourth string. A failure here returns with the first three strings already in the
           // buffer, and no usedSize is reported by the array overload.
           int pkgPos = destBuf.getUsedSize();
           iRet = destBuf.reserve(4);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
           int strPos = destBuf.getUsedSize();
           int strLen  = TdrTypeUtil.cstrlen(szBulletHitPrefab);
           if (strLen >=64)
           {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
           }
           iRet = destBuf.writeCString(szBulletHitPrefab,  strLen);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
               
           iRet =  destBuf.writeUInt8(0);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
               int usedLen = destBuf.getUsedSize() - strPos;
               iRet = destBuf.writeUInt32((uint)usedLen, pkgPos);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
          }
   
          {
           // Fifth string, szLinkPrefab, encoded with the same prefix-plus-terminator layout.
           int pkgPos = destBuf.getUsedSize();
           iRet = destBuf.reserve(4);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
           int strPos = destBuf.getUsedSize();
           int strLen  = TdrTypeUtil.cstrlen(szLinkPrefab);
           if (strLen >=64)
           {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
           }
           iRet = destBuf.writeCString(szLinkPrefab,  strLen);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
               
           iRet =  destBuf.writeUInt8(0);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
               int usedLen = destBuf.getUsedSize() - strPos;
               iRet = destBuf.writeUInt32((uint)usedLen, pkgPos);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
          }
   
          {
           // Sixth string. Each prefix is relative to its own strPos, so earlier strings do not
           // affect this count.
           int pkgPos = destBuf.getUsedSize();
           iRet = destBuf.reserve(4);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
           int strPos = destBuf.getUsedSize();
           int strLen  = TdrTypeUtil.cstrlen(szExplodePrefab);
           if (strLen >=64)
           {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
           }
           iRet = destBuf.writeCString(szExplodePrefab,  strLen);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
               
           iRet =  destBuf.writeUInt8(0);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
               int usedLen = destBuf.getUsedSize() - strPos;
               iRet = destBuf.writeUInt32((uint)usedLen, pkgPos);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
          }
   
          {
           // Seventh string, szSkillEffectPrefab, with the same 63-byte content limit.
           int pkgPos = destBuf.getUsedSize();
           iRet = destBuf.reserve(4);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
           int strPos = destBuf.getUsedSize();
           int strLen  = TdrTypeUtil.cstrlen(szSkillEffectPrefab);
           if (strLen >=64)
           {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
           }
           iRet = destBuf.writeCString(szSkillEffectPrefab,  strLen);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
               
           iRet =  destBuf.writeUInt8(0);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
               int usedLen = destBuf.getUsedSize() - strPos;
               iRet = destBuf.writeUInt32((uint)usedLen, pkgPos);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
          }
   
          {
           // Eighth and last prefixed string. Its length decides where iBackPrefab lands.
           int pkgPos = destBuf.getUsedSize();
           iRet = destBuf.reserve(4);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
           int strPos = destBuf.getUsedSize();
           int strLen  = TdrTypeUtil.cstrlen(szSkillBackgroudPrefab);
           if (strLen >=64)
           {
               return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
           }
           iRet = destBuf.writeCString(szSkillBackgroudPrefab,  strLen);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
               
           iRet =  destBuf.writeUInt8(0);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
               int usedLen = destBuf.getUsedSize() - strPos;
               iRet = destBuf.writeUInt32((uint)usedLen, pkgPos);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
          }
          // Written with no prefix right after the eighth string, as a 4-byte signed value.
          iRet = destBuf.writeInt32(iBackPrefab);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
              return iRet;
          }
   
           return iRet;
       }
   
       /// <summary>
       /// Checks the arguments the same way pack does, then unpacks. usedSize is set from the
       /// reader whether or not unpacking succeeded.
       /// </summary>
       public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
       {
           if (null == buffer || 0 == buffer.GetLength(0)|| size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }
           
           // The reader is limited to size bytes, so a record that needs more fails with a
           // short-buffer error instead of reading past size.
           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           
           return iRet;
       }
   
       /// <summary>
       /// Reverses pack: two unsigned integers, eight length-prefixed strings, then the signed
       /// integer. Each field is assigned as it is read, so an error partway leaves earlier fields
       /// holding new data and later ones their old values.
       /// </summary>
       public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           
           // Uses the same cutVer clamping as pack; the value does not change which fields are
           // read.
           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if (BASEVERSION > cutVer)
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }
           iRet = srcBuf.readUInt32( ref dwRoleID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = srcBuf.readUInt32( ref dwLevel);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           {
               uint curUsedLen = 0;
               // The prefix counts the string bytes including the terminator.
               iRet = srcBuf.readUInt32(ref curUsedLen);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               // Rejects a prefix that claims more bytes than remain, before any string byte is
               // read.
               if (curUsedLen > srcBuf.getLeftSize())
               {
                   return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
               }
                              
               // A length over the array size cannot fit. Exactly 64 passes here, unlike pack's
               // 63-byte content limit, as long as the 64th byte is zero.
               if (curUsedLen > szPrefab.GetLength(0))
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
               }
               // Zero is refused because even an empty string carries its one terminator byte, and
               // the index curUsedLen-1 below needs curUsedLen of at least 1.
               if (1 > curUsedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
               }
               iRet = srcBuf.readCString(ref szPrefab, (int)curUsedLen);
               
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               // The last prefixed byte must be the terminator.
               if (szPrefab[curUsedLen-1] != 0)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
               
               // Also rejects an earlier zero. With prefix 4 and bytes 'a','b',0,0, the last byte
               // passes, but cstrlen gives 2 and 2+1=3 differs from 4. Only a prefix equal to
               // content length plus one passes.
               int usedLen = TdrTypeUtil.cstrlen(szPrefab) + 1;
               if (curUsedLen != usedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
           }
   
           {
               // Same five checks for szBulletPrefab: read the prefix, check it against the
               // remaining bytes, the array size and the minimum of 1, then check the terminator.
               uint curUsedLen = 0;
               iRet = srcBuf.readUInt32(ref curUsedLen);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (curUsedLen > srcBuf.getLeftSize())
               {
                   return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
               }
                              
               if (curUsedLen > szBulletPrefab.GetLength(0))
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
               }
               if (1 > curUsedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
               }
               iRet = srcBuf.readCString(ref szBulletPrefab, (int)curUsedLen);
               
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               // Checked only after the bytes are copied, so on this error szBulletPrefab already
               // holds the rejected data.
               if (szBulletPrefab[curUsedLen-1] != 0)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
               
               int usedLen = TdrTypeUtil.cstrlen(szBulletPrefab) + 1;
               if (curUsedLen != usedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
           }
   
           {
               // Third string. A failure in any earlier block means this prefix is never read.
               uint curUsedLen = 0;
               iRet = srcBuf.readUInt32(ref curUsedLen);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (curUsedLen > srcBuf.getLeftSize())
               {
                   return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
               }
                              
               if (curUsedLen > szBulletIcon.GetLength(0))
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
               }
               if (1 > curUsedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
               }
               iRet = srcBuf.readCString(ref szBulletIcon, (int)curUsedLen);
               
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (szBulletIcon[curUsedLen-1] != 0)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
               
               int usedLen = TdrTypeUtil.cstrlen(szBulletIcon) + 1;
               if (curUsedLen != usedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
           }
   
           {
               // Fourth string, checked against szBulletHitPrefab's own array length rather than a
               // fixed 64.
               uint curUsedLen = 0;
               iRet = srcBuf.readUInt32(ref curUsedLen);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (curUsedLen > srcBuf.getLeftSize())
               {
                   return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
               }
                              
               if (curUsedLen > szBulletHitPrefab.GetLength(0))
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
               }
               if (1 > curUsedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
               }
               iRet = srcBuf.readCString(ref szBulletHitPrefab, (int)curUsedLen);
               
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (szBulletHitPrefab[curUsedLen-1] != 0)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
               
               int usedLen = TdrTypeUtil.cstrlen(szBulletHitPrefab) + 1;
               if (curUsedLen != usedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
           }
   
           {
               // Fifth string, with the same prefix, range and terminator checks.
               uint curUsedLen = 0;
               iRet = srcBuf.readUInt32(ref curUsedLen);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (curUsedLen > srcBuf.getLeftSize())
               {
                   return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
               }
                              
               if (curUsedLen > szLinkPrefab.GetLength(0))
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
               }
               if (1 > curUsedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
               }
               iRet = srcBuf.readCString(ref szLinkPrefab, (int)curUsedLen);
               
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (szLinkPrefab[curUsedLen-1] != 0)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
               
               int usedLen = TdrTypeUtil.cstrlen(szLinkPrefab) + 1;
               if (curUsedLen != usedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
           }
   
           {
               // Sixth string. Here getLeftSize reflects all bytes already taken by the earlier
               // strings.
               uint curUsedLen = 0;
               iRet = srcBuf.readUInt32(ref curUsedLen);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (curUsedLen > srcBuf.getLeftSize())
               {
                   return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
               }
                              
               if (curUsedLen > szExplodePrefab.GetLength(0))
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
               }
               if (1 > curUsedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
               }
               iRet = srcBuf.readCString(ref szExplodePrefab, (int)curUsedLen);
               
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (szExplodePrefab[curUsedLen-1] != 0)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
               
               int usedLen = TdrTypeUtil.cstrlen(szExplodePrefab) + 1;
               if (curUsedLen != usedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
           }
   
           {
               // Seventh string, szSkillEffectPrefab.
               uint curUsedLen = 0;
               iRet = srcBuf.readUInt32(ref curUsedLen);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (curUsedLen > srcBuf.getLeftSize())
               {
                   return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
               }
                              
               if (curUsedLen > szSkillEffectPrefab.GetLength(0))
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
               }
               if (1 > curUsedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
               }
               iRet = srcBuf.readCString(ref szSkillEffectPrefab, (int)curUsedLen);
               
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (szSkillEffectPrefab[curUsedLen-1] != 0)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
               
               int usedLen = TdrTypeUtil.cstrlen(szSkillEffectPrefab) + 1;
               if (curUsedLen != usedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
           }
   
           {
               // Eighth and last prefixed string. After it, the reader must sit exactly where pack
               // wrote iBackPrefab.
               uint curUsedLen = 0;
               iRet = srcBuf.readUInt32(ref curUsedLen);
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (curUsedLen > srcBuf.getLeftSize())
               {
                   return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
               }
                              
               if (curUsedLen > szSkillBackgroudPrefab.GetLength(0))
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
               }
               if (1 > curUsedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
               }
               iRet = srcBuf.readCString(ref szSkillBackgroudPrefab, (int)curUsedLen);
               
               if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
               {
                   return iRet;
               }
               if (szSkillBackgroudPrefab[curUsedLen-1] != 0)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
               
               int usedLen = TdrTypeUtil.cstrlen(szSkillBackgroudPrefab) + 1;
               if (curUsedLen != usedLen)
               {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
               }
           }
           // Read last and with no prefix, matching the integer pack writes after the eighth
           // string.
           iRet = srcBuf.readInt32(ref iBackPrefab);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
           return iRet;
       }
   
       /// <summary>
       /// Uses the same argument checks as unpack, and usedSize is set even when load fails.
       /// </summary>
       public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
       {
           if (null == buffer || 0 == buffer.GetLength(0)|| size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }
           
           // The reader is passed by ref, so the endian change made in the delegate applies to
           // this local reader.
           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           
           return iRet;
       }
   
       /// <summary>
       /// Reads a fixed-width layout of 4 + 4 + 8*64 + 4 = 524 bytes, with no length prefixes and
       /// no terminator checks, so its input is laid out differently from pack's output.
       /// </summary>
       public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
       {
           // Turned off before any read, so every integer below is read without the reader's
           // endian handling. The call acts on the caller's reader, which is passed by ref.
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
           iRet = srcBuf.readUInt32( ref dwRoleID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = srcBuf.readUInt32( ref dwLevel);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           // Each string takes all 64 bytes whatever they contain; nothing checks that a zero byte
           // appears within them.
           int count43 = 64;
           iRet = srcBuf.readCString(ref szPrefab, count43);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           // Starts at offset 72, that is 8 bytes of integers plus the first 64-byte string.
           int count44 = 64;
           iRet = srcBuf.readCString(ref szBulletPrefab, count44);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           int count45 = 64;
           iRet = srcBuf.readCString(ref szBulletIcon, count45);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           int count46 = 64;
           iRet = srcBuf.readCString(ref szBulletHitPrefab, count46);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           int count47 = 64;
           iRet = srcBuf.readCString(ref szLinkPrefab, count47);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           int count48 = 64;
           iRet = srcBuf.readCString(ref szExplodePrefab, count48);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           int count49 = 64;
           iRet = srcBuf.readCString(ref szSkillEffectPrefab, count49);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           // Eighth string, at offset 8+7*64 = 456.
           int count50 = 64;
           iRet = srcBuf.readCString(ref szSkillBackgroudPrefab, count50);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           // Read after the 512 string bytes, at offset 520.
           iRet = srcBuf.readInt32( ref iBackPrefab);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           
           return iRet;
       }
  
       /// <summary>
       /// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when an error
       /// stopped rendering, so the caller may get partial text.
       /// </summary>
       public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
       {
           TdrVisualBuf destBuf = new TdrVisualBuf();
           TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
           buffer = destBuf.getVisualBuf();
           
           return iRet;
       }
   
       /// <summary>
       /// Appends one entry per field in declaration order, each labeled with its bracketed name.
       /// indent and separator are passed unchanged to every print call, and the first failing
       /// print ends the method with that error.
       /// </summary>
       public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
   
           // Integers are formatted with "{0:d}", plain decimal.
           iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[dwRoleID]",
               "{0:d}", dwRoleID
           );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevel]",
               "{0:d}", dwLevel
           );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           // Strings go through printString, which receives the whole 64-byte array rather than a
           // counted length.
           iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPrefab]", szPrefab);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBulletPrefab]", szBulletPrefab);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBulletIcon]", szBulletIcon);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBulletHitPrefab]", szBulletHitPrefab);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLinkPrefab]", szLinkPrefab);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szExplodePrefab]", szExplodePrefab);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkillEffectPrefab]", szSkillEffectPrefab);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkillBackgroudPrefab]", szSkillBackgroudPrefab);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           // The signed field uses the same decimal format, so a negative value prints with its
           // sign.
           iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBackPrefab]",
               "{0:d}", iBackPrefab
           );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
           return iRet;
       }
   
       /// <summary>
       /// Checks the array length against size, wraps the array in a reader and delegates; nothing
       /// is read from the array here.
       /// </summary>
       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
       {
          
           if (0 == buffer.GetLength(0)|| size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }
           
           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           
           TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo);
           
           return iRet;
       }
   
       /// <summary>
       /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so callers keep
       /// whatever value they passed in.
       /// </summary>
       public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
       {
           return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }
       
   }
}
