/*
 * Holds one ranking-reward record and converts it to and from bytes and text. The record is three
 * header ints, a NUL-terminated description in a 93-byte array, a parameter, and five groups of
 * reward type, ID and count. pack writes the fields in declaration order, putting a 4-byte length
 * in front of the description that is filled in after the string is written. unpack reads that
 * same layout back and checks the length. load reads a different layout: the description is a
 * fixed 93-byte slot with no length prefix, and disableEndian is called on the buffer first. Each
 * byte-array overload wraps the array in a TdrWriteBuf or TdrReadBuf and hands off to the overload
 * that takes a buffer object.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
    /// <summary>
    /// Implements tsf4g_csharp_interface, so callers can treat this record like other TDR records
    /// through pack, unpack, load, visualize and getSizeInfo.
    /// </summary>
    public class LimitActivityRankingrewards : tsf4g_csharp_interface
        {
            /// <summary>
            /// Allocates the description array up front so unpack and load have a target to read
            /// into. unpack limits the incoming string length to this array's length, so assigning
            /// a shorter array later also lowers the limit unpack accepts.
            /// </summary>
            public LimitActivityRankingrewards()
        {
            // 93 is also the limit pack enforces and the fixed slot size load reads. A change here
            // needs matching changes in pack, load and unpack's length checks.
            szDescription = new byte[(93)];
        }
            public int iModeID;
            public int iStepID;
            public int iCondition;
            /// <summary>
            /// Holds bytes up to the first zero. pack rejects a content length of 93 or more, which
            /// leaves at most 92 text bytes plus the terminator.
            /// </summary>
            public byte[] szDescription;
            public int iPara;
            /// <summary>
            /// Five reward groups follow. Every pack, unpack, load and visualize path handles them
            /// as type, ID, count for group 1, then group 2, and so on up to group 5. Reordering
            /// these fields changes the wire layout.
            /// </summary>
            public int iRewardStuffType1;
            public int iRewardStuffID1;
            public int iRewardNum1;
            public int iRewardStuffType2;
            public int iRewardStuffID2;
            public int iRewardNum2;
            public int iRewardStuffType3;
            public int iRewardStuffID3;
            public int iRewardNum3;
            public int iRewardStuffType4;
            public int iRewardStuffID4;
            public int iRewardNum4;
            public int iRewardStuffType5;
            public int iRewardStuffID5;
            public int iRewardNum5;
            /// <summary>
            /// Both versions are 1. Every path clamps cutVer to 1 when it is 0 or greater than 1,
            /// so with these values the too-small branch is not reached and version 1 is the only
            /// effective version.
            /// </summary>
            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;

            /// <summary>
            /// Does nothing except report success. The fields keep their C# defaults and the array
            /// allocated by the constructor.
            /// </summary>
            public TdrError.ErrorType construct()

        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array, and rejects a size larger than the array. Only on success
        /// is buffer reassigned from the write buffer and usedSize set. On failure usedSize keeps
        /// whatever value the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);

            TdrError.ErrorType iRet = pack( ref destBuf, cutVer);

            if( iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes iModeID, iStepID, iCondition, the length-prefixed description, iPara and then the
        /// fifteen reward ints, stopping at the first write that fails. This order is the wire
        /// format unpack expects, so the two methods must change together.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means "current version", and any value above CURRVERSION is pulled
            // down to it. Both are clamped to 1.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32( iModeID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iStepID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iCondition);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The description's byte count isn't known until the string is written. So the current
            // position is saved and four bytes are reserved as a placeholder, to be filled in once
            // the string is out.
            int szDescriptionStartPos = destBuf.getUsedSize();

            iRet = destBuf.reserve(sizeof(uint));

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Marks where the string bytes begin, just after the reserved prefix. The difference
            // from this point later gives the prefix value.
            int szDescriptionIterSize = destBuf.getUsedSize();
            // cstrlen gives the count of bytes before the first zero in the array. For a
            // description "abc" followed by zeros it gives 3.
            int szDescriptionLen = TdrTypeUtil.cstrlen(szDescription);

            // A content length of 93 or more would leave no room for the terminator in a 93-byte
            // array, so it is refused before anything is written.
            if( szDescriptionLen >= (93))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // Only the content bytes are passed, excluding the terminator, which is written
            // separately on the next step.
            iRet = destBuf.writeCString( szDescription, szDescriptionLen);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The zero byte is counted in the prefix. unpack requires the last byte covered by the
            // prefix to be zero.
            iRet = destBuf.writeUInt8((byte)0); // Write EOS of Cstr
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // For "abc" this is 3 content bytes plus 1 terminator, giving 4. The 4-byte prefix
            // itself is not included.
            int szDescriptionUsedLen = destBuf.getUsedSize() - szDescriptionIterSize;    

            // Writes the length at the saved position, filling the placeholder reserved earlier.
            // The result for "abc" is the uint 4 followed by the bytes 'a', 'b', 'c', 0.
            iRet = destBuf.writeUInt32((uint)szDescriptionUsedLen, szDescriptionStartPos);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The remaining fields are fixed-size ints written one after another.
            iRet = destBuf.writeInt32( iPara);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Group 1 of the reward triples. Groups 2 through 5 repeat the same type, ID, count
            // pattern.
            iRet = destBuf.writeInt32( iRewardStuffType1);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardStuffID1);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardNum1);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardStuffType2);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardStuffID2);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardNum2);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardStuffType3);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardStuffID3);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardNum3);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardStuffType4);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardStuffID4);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardNum4);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardStuffType5);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardStuffID5);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32( iRewardNum5);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Reached only after every write returned TDR_NO_ERROR, so this returns success.
            return iRet;
        }
        
        /// <summary>
        /// Unlike the pack wrapper, usedSize is set whether or not unpack succeeded. After a
        /// failure it reports how far the read buffer had advanced when reading stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            
            TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        /// <summary>
        /// Reads the layout pack writes, assigning fields in order and returning at the first
        /// error. After a failure, fields read before the error hold new values and later fields
        /// keep their previous contents.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            // The same version clamping as pack, so an input of 0 or anything above 1 is treated
            // as 1.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iModeID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iStepID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iCondition);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The prefix counts the content bytes plus the terminator, matching what pack wrote.
            uint szDescriptionLen = 0;
            iRet = srcBuf.readUInt32( ref szDescriptionLen);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Three checks run before any string bytes are copied. The prefix must not exceed the
            // bytes left in the buffer, must not exceed the array length (93 by default), and must
            // be at least 1 so there is room for the terminator. A prefix of 4 followed by "abc\0"
            // passes all three, while a prefix of 0 gets TDR_ERR_STR_LEN_TOO_SMALL.
            if( szDescriptionLen > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if( szDescriptionLen > szDescription.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if(1 > szDescriptionLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            // Reads exactly the prefixed number of bytes into the existing array. That size was
            // checked just above to fit.
            iRet = srcBuf.readCString(ref szDescription, (int)szDescriptionLen);
            
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The last byte covered by the prefix must be the zero terminator pack writes.
            // Otherwise the data is reported as conflicting.
            if( szDescription[szDescriptionLen - 1] != 0) // Check cstring must ends with EOS
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The first zero must be that final byte. For a prefix of 4 with bytes 'a', 0, 'c', 0,
            // cstrlen is 1, so the check value is 2. That does not equal 4, and the read fails
            // with TDR_ERR_STR_LEN_CONFLICT.
            int szDescriptionChkLen = TdrTypeUtil.cstrlen(szDescription) + 1;

            if( szDescriptionLen != szDescriptionChkLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // After the string, the rest are fixed-size ints in the same order pack uses.
            iRet = srcBuf.readInt32( ref iPara);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Group 1 of the reward triples. Groups 2 through 5 follow with the same type, ID,
            // count pattern.
            iRet = srcBuf.readInt32( ref iRewardStuffType1);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffID1);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardNum1);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffType2);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffID2);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardNum2);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffType3);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffID3);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardNum3);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffType4);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffID4);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardNum4);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffType5);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffID5);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardNum5);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Same checks and delegation as the unpack wrapper. usedSize is set even when load fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        /// <summary>
        /// Reads a layout unlike unpack's: the same ints in the same order, but the description has
        /// no length prefix. Fields are assigned in order and the method returns at the first
        /// error, leaving later fields unchanged.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the caller's buffer object before any field is read. Nothing here switches
            // it back, so the change stays on srcBuf for later reads by the caller.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
            // The same version clamping as pack and unpack.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32( ref iModeID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iStepID);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iCondition);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The count passed for the description is the fixed 93, the array's default length,
            // rather than a value read from the data. The string length and terminator checks that
            // unpack performs are not repeated here.
            int szDescriptionLen = 93;

            iRet = srcBuf.readCString(ref szDescription, szDescriptionLen );

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The ints after the description are read in the same order as in unpack.
            iRet = srcBuf.readInt32( ref iPara);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Group 1 of the reward triples. Groups 2 through 5 repeat the same pattern.
            iRet = srcBuf.readInt32( ref iRewardStuffType1);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffID1);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardNum1);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffType2);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffID2);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardNum2);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffType3);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffID3);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardNum3);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffType4);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffID4);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardNum4);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffType5);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardStuffID5);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32( ref iRewardNum5);
            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// buffer receives the text built so far even when a field fails to print, so after an
        /// error it holds only the fields before that point.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            
            return iRet;
        }

        /// <summary>
        /// Prints every field in declaration order, each labelled with its name in brackets. The
        /// int fields use the "{0:d}" decimal format, and the method returns at the first field
        /// that reports an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModeID]", "{0:d}", iModeID);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStepID]", "{0:d}", iStepID);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCondition]", "{0:d}", iCondition);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The description goes through printString rather than the numeric format used for the
            // other fields.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara]", "{0:d}", iPara);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Group 1 of the reward triples. Groups 2 through 5 are printed in the same type, ID,
            // count order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType1]", "{0:d}", iRewardStuffType1);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID1]", "{0:d}", iRewardStuffID1);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum1]", "{0:d}", iRewardNum1);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType2]", "{0:d}", iRewardStuffType2);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID2]", "{0:d}", iRewardStuffID2);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum2]", "{0:d}", iRewardNum2);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType3]", "{0:d}", iRewardStuffType3);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID3]", "{0:d}", iRewardStuffID3);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum3]", "{0:d}", iRewardNum3);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType4]", "{0:d}", iRewardStuffType4);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID4]", "{0:d}", iRewardStuffID4);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum4]", "{0:d}", iRewardNum4);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType5]", "{0:d}", iRewardStuffType5);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID5]", "{0:d}", iRewardStuffID5);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum5]", "{0:d}", iRewardNum5);

            if( iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Rejects an empty array or a size larger than it, then wraps the array in a read buffer
        /// and delegates. sizeInfo is only changed if the delegate changes it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
        /// Every call through either getSizeInfo overload therefore reports that error and leaves
        /// the caller's value unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
