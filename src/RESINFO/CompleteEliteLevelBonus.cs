/*
 * Holds one record made of two identifiers, a level ID, two fixed 93-byte text fields and five
 * groups of three bonus integers, and converts it to and from byte buffers. pack writes the fields
 * in declaration order and gives each string a 4-byte length slot, which it fills in after the
 * text and its terminating zero byte. unpack reads that same layout back and rejects any string
 * whose length disagrees with its text. load reads the fields in the same order but takes each
 * string as a fixed read of 93, with no length checks. Each byte[] overload checks the array,
 * wraps it in a Tdr buffer and hands off to the overload of the same name, and visualize renders
 * every field as labelled text.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// pack, unpack, load and visualize all touch these public fields directly, and they follow the
    /// declaration order below. Reordering or inserting a field in one method without the others
    /// breaks round-tripping between them.
    /// </summary>
    public class CompleteEliteLevelBonus : tsf4g_csharp_interface
    {
        public int iID; 
        public int iChapter; 
        /// <summary>
        /// Holds a zero-terminated byte string. pack sends only the bytes before the first zero, so
        /// at most 92 usable bytes fit alongside the terminator in this 93-byte array.
        /// </summary>
        public byte[] szLvName; 
        public int iLvID; 
        public byte[] szDescription; 
        /// <summary>
        /// The fifteen bonus integers form five Type/ID/Para triples. Every serializer handles them
        /// triple by triple, 1 through 5, with no count field, so all five are always on the wire.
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


        public CompleteEliteLevelBonus()
        {
            // Both arrays are sized here and nowhere else. unpack checks incoming lengths against
            // their actual length and load reads 93 into them, so swapping in shorter arrays
            // changes what those methods accept.
            szLvName = new byte[93]; 
            szDescription = new byte[93]; 
        }


        /// <summary>
        /// With both versions at 1, the cutVer normalization in pack, unpack and load turns every
        /// input into 1. The too-small check there cannot fire unless these values change.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success without touching any field, so values come only from the constructor and
        /// the fields' initial defaults.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        public TdrError.ErrorType pack(
            ref byte[] buffer, 
            int size,
            ref int usedSize,
            uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before any
            // buffer object is built. usedSize is left unchanged in that case.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            // The TdrWriteBuf overload does all the field encoding. This wrapper only validates
            // the arguments and copies the results back.
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are updated from the write buffer only when packing
                // succeeds. On any failure the caller's usedSize keeps its earlier value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
            
        }

        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf, 
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one newer than CURRVERSION, is treated as CURRVERSION. For
            // example, cutVer 5 becomes 1 and cutVer 0 becomes 1.
            if ((cutVer == 0) ||
                (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are written in declaration order, and each write returns at the first error.
            // A failed pack therefore stops partway, after only the fields before the failing one.
            iRet = destBuf.writeInt32( iID);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iChapter);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            // The string is length-prefixed. The code remembers where the 4-byte count goes,
            // reserves that space now, writes the text, then goes back to fill in the count,
            // because the count is only known once the text is written.
            int stInfoPos_szLvName;
            stInfoPos_szLvName = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int iBeginPos_szLvName;
            iBeginPos_szLvName = destBuf.getUsedSize();
            int iStrLen_szLvName;
            // cstrlen counts the bytes before the first zero. A result of 93 or more leaves no
            // room for the terminator in the 93-byte field, so it is refused before any of the
            // string is written.
            iStrLen_szLvName = TdrTypeUtil.cstrlen(szLvName);
            if (iStrLen_szLvName >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szLvName, iStrLen_szLvName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The terminator is written explicitly and included in the count, so the prefix equals
            // the text length plus one.
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int iCurPos_szLvName;
            iCurPos_szLvName = destBuf.getUsedSize();
            int iCountInfo_szLvName;
            // Worked case: szLvName holding "abc" followed by zeros gives cstrlen 3. That is three
            // text bytes plus the zero byte, so 4 is written back at stInfoPos_szLvName. An empty
            // name gives a count of 1.
            iCountInfo_szLvName = iCurPos_szLvName - iBeginPos_szLvName;
            iRet = destBuf.writeUInt32((uint)iCountInfo_szLvName, stInfoPos_szLvName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32( iLvID);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            // szDescription goes through the same reserve, write, terminate and back-fill sequence
            // as szLvName, with the same 93-byte limit.
            int stInfoPos_szDescription;
            stInfoPos_szDescription = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int iBeginPos_szDescription;
            iBeginPos_szDescription = destBuf.getUsedSize();
            int iStrLen_szDescription;
            iStrLen_szDescription = TdrTypeUtil.cstrlen(szDescription);
            if (iStrLen_szDescription >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szDescription, iStrLen_szDescription);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int iCurPos_szDescription;
            iCurPos_szDescription = destBuf.getUsedSize();
            int iCountInfo_szDescription;
            iCountInfo_szDescription = iCurPos_szDescription - iBeginPos_szDescription;
            iRet = destBuf.writeUInt32((uint)iCountInfo_szDescription, stInfoPos_szDescription);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The five bonus triples follow as plain 32-bit integers with no prefix. With both
            // strings empty the whole record comes to 82 bytes, and with both strings at 92 bytes
            // it comes to 266.
            iRet = destBuf.writeInt32( iBonusType1);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusID1);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusPara1);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusType2);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusID2);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusPara2);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusType3);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusID3);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusPara3);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusType4);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusID4);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusPara4);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusType5);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusID5);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }
            iRet = destBuf.writeInt32( iBonusPara5);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {   
                return iRet;
            }

            // Reaching this point means every write succeeded, so iRet is TDR_NO_ERROR.
            return iRet;
        }



        public TdrError.ErrorType unpack(
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            // Uses the same argument checks as the pack wrapper. usedSize is then set from the
            // read buffer whether or not the inner unpack succeeded, so after a failure it shows
            // how far reading got.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
       
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }

        /// <summary>
        /// Reads the layout that pack writes, and must stay in step with pack field for field. It
        /// stops at the first error: fields read before that point are already overwritten, and
        /// later ones keep their previous values.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf, 
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same cutVer normalization as in pack, so every accepted value becomes CURRVERSION.
            if ((cutVer == 0) ||
                (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
          
            iRet = srcBuf.readInt32(ref iID);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iChapter);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // This 4-byte count covers the text plus its terminator, exactly as pack back-filled
            // it.
            uint byStrSzLen_szLvName = 0;
            iRet = srcBuf.readUInt32(ref byStrSzLen_szLvName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // Before any text is copied, the count is checked three ways: against the bytes still
            // unread, against the destination array length (93 as constructed), and against a
            // minimum of 1 for the terminator. A count of 0 fails as too small, and 94 fails as
            // too big.
            if (byStrSzLen_szLvName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if ((int)byStrSzLen_szLvName > szLvName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            if ((uint)(1) > byStrSzLen_szLvName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            iRet = srcBuf.readCString(ref szLvName,(int)byStrSzLen_szLvName);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The last byte read must be the zero terminator. With a count of 4, index 3 is the
            // byte checked.
            if (szLvName[byStrSzLen_szLvName - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Counting up to the first zero and adding one must reproduce the count, which rejects
            // an early zero. "a\0c\0" read with count 4 gives 1 + 1 = 2 and fails, while "abc\0"
            // gives 3 + 1 = 4 and passes.
            int iStrLen_szLvName = TdrTypeUtil.cstrlen(szLvName) + 1;
            if (byStrSzLen_szLvName != iStrLen_szLvName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iRet = srcBuf.readInt32(ref iLvID);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // szDescription goes through the same bounds, minimum, terminator and length-match
            // checks as szLvName.
            uint byStrSzLen_szDescription = 0;
            iRet = srcBuf.readUInt32(ref byStrSzLen_szDescription);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            if (byStrSzLen_szDescription > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if ((int)byStrSzLen_szDescription > szDescription.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            if ((uint)(1) > byStrSzLen_szDescription)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            iRet = srcBuf.readCString(ref szDescription,(int)byStrSzLen_szDescription);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if (szDescription[byStrSzLen_szDescription - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iStrLen_szDescription = TdrTypeUtil.cstrlen(szDescription) + 1;
            if (byStrSzLen_szDescription != iStrLen_szDescription)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The bonus triples are read back as fixed 32-bit integers, in the order pack wrote
            // them.
            iRet = srcBuf.readInt32(ref iBonusType1);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusID1);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusPara1);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusType2);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusID2);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusPara2);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusType3);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusID3);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusPara3);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusType4);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusID4);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusPara4);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusType5);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusID5);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusPara5);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            

            return iRet;
        }

        /// <summary>
        /// Uses the same argument checks as the unpack wrapper, and usedSize is again set even when
        /// load fails.
        /// </summary>
        public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
         {
             if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) 
             {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
             }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;

         }

        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            // disableEndian is called on the caller's read buffer, which is passed by ref, before
            // any field is read. load makes no call to reverse it, and unpack makes no such call
            // at all.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) ||
                (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iChapter);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Unlike unpack, load reads no length prefix. Each string field is read with a fixed
            // count of 93, matching the array sizes set in the constructor, and no terminator or
            // length-match check follows.
            int iReadCount3 = 0;
            iReadCount3 = 93;
            iRet = srcBuf.readCString(ref szLvName, (int)iReadCount3);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iLvID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            int iReadCount10 = 0;
            iReadCount10 = 93;
            iRet = srcBuf.readCString(ref szDescription, (int)iReadCount10);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // Integer fields are read in the same order as in unpack. The only differences from
            // unpack are the string handling and the disableEndian call.
            iRet = srcBuf.readInt32(ref iBonusType1);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusID1);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusPara1);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusType2);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusID2);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusPara2);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusType3);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusID3);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusPara3);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusType4);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusID4);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusPara4);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusType5);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusID5);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iBonusPara5);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            

            return iRet;
        }

        

        /// <summary>
        /// Builds a fresh TdrVisualBuf on every call and assigns its text to buffer whether or not
        /// rendering succeeded, so a failure still hands back the entries produced before it.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            char separator)
        {            
            
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return ret;
        }
        
        /// <summary>
        /// Writes one labelled entry per field, in declaration order, each with the given indent
        /// and separator. Integers use the "{0:d}" decimal format and the two byte strings go
        /// through printString. Rendering stops at the first entry that fails.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChapter]", "{0:d}", iChapter);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLvName]", szLvName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLvID]", "{0:d}", iLvID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType1]", "{0:d}", iBonusType1);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID1]", "{0:d}", iBonusID1);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara1]", "{0:d}", iBonusPara1);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType2]", "{0:d}", iBonusType2);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID2]", "{0:d}", iBonusID2);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara2]", "{0:d}", iBonusPara2);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType3]", "{0:d}", iBonusType3);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID3]", "{0:d}", iBonusID3);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara3]", "{0:d}", iBonusPara3);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType4]", "{0:d}", iBonusType4);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID4]", "{0:d}", iBonusID4);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara4]", "{0:d}", iBonusPara4);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType5]", "{0:d}", iBonusType5);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID5]", "{0:d}", iBonusID5);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara5]", "{0:d}", iBonusPara5);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        

        #region sizeinfo operations
         
        /// <summary>
        /// Rejects an empty array or a size larger than the array, as the other wrappers do, then
        /// delegates. The result comes entirely from the TdrReadBuf overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref  buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, without reading srcBuf or
        /// changing sizeInfo. Callers therefore cannot learn this record's size from its bytes
        /// through either getSizeInfo overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        #endregion
    }
}
