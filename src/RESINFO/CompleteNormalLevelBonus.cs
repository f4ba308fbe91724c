/*
 * Holds one record made of integer fields, two 93-byte null-terminated byte strings and five
 * groups of three integers, and converts it to and from binary buffers through the tsf4g TDR
 * buffer classes. Each byte-array overload checks the caller's array, wraps it in a TDR buffer
 * object and delegates to the matching buffer overload, which does the field work. pack writes the
 * fields in declaration order and puts a 4-byte length before each string, patching that length
 * after the string is written. unpack reads the same layout back and checks each length, while
 * load reads a different layout with no length prefix. visualize prints the fields as text, and
 * every one of these methods must keep the same field order.
 */
namespace RESINFO
{
    /// <summary>
    /// Instances are mutable and reused in place: unpack and load assign each field as soon as it
    /// is read, so a read that fails partway leaves the earlier fields updated and the later ones
    /// unchanged.
    /// </summary>
    public class CompleteNormalLevelBonus : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read as a signed 32-bit value, first in every layout.
        /// </summary>
        public int iID;
        /// <summary>
        /// Written and read as a signed 32-bit value, second in every layout.
        /// </summary>
        public int iChapter;
        /// <summary>
        /// Fixed-capacity byte buffer holding a null-terminated string; pack accepts at most 92
        /// content bytes so that the content plus its terminator fits the 93 bytes that unpack
        /// allows.
        /// </summary>
        public byte[] szLvName;
        public int iLvID;
        /// <summary>
        /// Same capacity and length rules as szLvName, placed after iLvID in every layout.
        /// </summary>
        public byte[] szDescription;
        /// <summary>
        /// First of five groups of three signed 32-bit values; each group is written and read in
        /// the order type, ID, para, and groups 1 to 5 follow one another after szDescription.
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

        public CompleteNormalLevelBonus()
        {
            // Both strings get 93 bytes because unpack checks a declared length against
            // GetLength(0) of these arrays, and load reads exactly 93 bytes into each one;
            // assigning an array of another length would change what unpack accepts.
            szLvName = new byte[93];
            szDescription = new byte[93];
        }
        /// <summary>
        /// With both versions at 1, the cutVer handling in pack, unpack and load maps 0 or any
        /// value above 1 to 1, so the too-small branch cannot be reached.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns success without touching any field, so it does not reset a reused instance.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// The size argument caps how many bytes may be written and may be smaller than the array;
        /// a null or empty array, or a size larger than the array, is rejected before anything is
        /// written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Writes go into the caller's array through destBuf, limited to size bytes.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            // On failure, buffer and usedSize are left as they were, and the array may hold a
            // partly written record.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                // usedSize counts every byte written, including the two 4-byte string length
                // prefixes and the string terminators.
                usedSize = destBuf.getUsedSize();

            }
            return iRet;

        }

        /// <summary>
        /// Writes the record at destBuf's current position, stopping at the first write that fails
        /// and returning that error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // Normalises the requested cut version, for example 0 becomes 1 and 5 becomes 1, so
            // that only versions from BASEVERSION to CURRVERSION reach the field writes.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = destBuf.writeInt32(iID);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = destBuf.writeInt32(iChapter);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    

	        // Records where the 4-byte length prefix starts, reserves it, then records where the
	        // string bytes begin, so the length can be written into the gap once the string's real
	        // size is known.
	        int szLvName__pos = destBuf.getUsedSize();
	        
	        iRet = destBuf.reserve(4);
	        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return iRet;
	        }

            int szLvName__used = destBuf.getUsedSize();

            // The content length is counted up to the first zero byte; 93 or more is refused
            // because the content plus its terminator must fit the 93 bytes unpack will accept.
            int sizeInfoszLvName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szLvName);
            if (sizeInfoszLvName >= 93)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Only the content bytes are written here; the terminator is written separately on the
            // next step.
            iRet = destBuf.writeCString(szLvName, sizeInfoszLvName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // unpack requires the last byte counted by the prefix to be zero, so this terminator
            // must always be written, even for an empty string.
            iRet = destBuf.writeUInt8((byte)0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            {
                // The stored length covers the content plus the terminator, for example "abc"
                // gives 3 + 1 = 4, and is written back at the reserved offset without moving the
                // write position.
                int len = destBuf.getUsedSize() - szLvName__used;
                iRet = destBuf.writeUInt32((uint)len, szLvName__pos);
                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

    
            // Written after the first string, so its offset depends on that string's length.
            iRet = destBuf.writeInt32(iLvID);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    

	        // Uses the same reserve, write and patch steps as szLvName; an empty description still
	        // produces a length of 1 for its lone terminator.
	        int szDescription__pos = destBuf.getUsedSize();
	        
	        iRet = destBuf.reserve(4);
	        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
	        {
	            return iRet;
	        }

            int szDescription__used = destBuf.getUsedSize();

            int sizeInfoszDescription = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDescription);
            // Same 92-byte content limit as szLvName.
            if (sizeInfoszDescription >= 93)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szDescription, sizeInfoszDescription);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator that unpack expects as the final counted byte.
            iRet = destBuf.writeUInt8((byte)0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            {
                // The length is content plus terminator, patched into the 4 bytes reserved before
                // the string.
                int len = destBuf.getUsedSize() - szDescription__used;
                iRet = destBuf.writeUInt32((uint)len, szDescription__pos);
                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

    
            // The fifteen bonus values follow as plain 32-bit integers with no prefixes, group by
            // group in type, ID, para order.
            iRet = destBuf.writeInt32(iBonusType1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusID1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusPara1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusType2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusID2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusPara2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusType3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusID3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusPara3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusType4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusID4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusPara4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusType5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusID5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            iRet = destBuf.writeInt32(iBonusPara5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            // Reached only when every write succeeded, so iRet is always TDR_NO_ERROR here.
            return iRet;

	    }

        /// <summary>
        /// Unlike pack, usedSize is set even when the read fails, so it then shows how far reading
        /// got before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Reads come from the caller's array, limited to its first size bytes.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
 		    usedSize = srcBuf.getUsedSize();
            return iRet;

		}

        /// <summary>
        /// Reads the layout that pack writes, assigning each field in turn and returning at the
        /// first error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Same cut version normalisation as pack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = srcBuf.readInt32(ref iID);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iChapter);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            // Checks the declared length in this order: not more than the unread bytes, not more
            // than the 93-byte array, and at least 1, since even an empty string carries its
            // terminator.
            uint szLvNameSize = 0;
            iRet = srcBuf.readUInt32(ref  szLvNameSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szLvNameSize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szLvNameSize > szLvName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((uint)1 > szLvNameSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly the declared number of bytes into the start of szLvName.
            iRet = srcBuf.readCString(ref szLvName, (int)szLvNameSize);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The index is in range because the length is at least 1 and at most the array length;
            // a declared length whose last byte is not zero is refused.
            if (szLvName[szLvNameSize - (uint)1] != 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero must be the last counted byte: a length of 4 with bytes a,0,c,0
            // passes the check above, but cstrlen gives 1 and 1 + 1 is not 4, so it is refused.
            if (szLvNameSize != tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szLvName) + 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
    
            // Read right after the first string's counted bytes, which matches the position pack
            // wrote it at.
            iRet = srcBuf.readInt32(ref iLvID);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            // The description's length goes through the same four checks as szLvName.
            uint szDescriptionSize = 0;
            iRet = srcBuf.readUInt32(ref  szDescriptionSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (szDescriptionSize > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szDescriptionSize > szDescription.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ((uint)1 > szDescriptionSize)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Fills szDescription with exactly the declared number of bytes.
            iRet = srcBuf.readCString(ref szDescription, (int)szDescriptionSize);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The last counted byte must be the terminator.
            if (szDescription[szDescriptionSize - (uint)1] != 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // No zero byte may come before the counted end.
            if (szDescriptionSize != tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDescription) + 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            // The fifteen bonus values are read in the same group order that pack writes them.
            iRet = srcBuf.readInt32(ref iBonusType1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusID1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusPara1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusType2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusID2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusPara2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusType3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusID3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusPara3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusType4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusID4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusPara4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusType5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusID5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusPara5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
    
            // Only reached when every read succeeded.
            return iRet;

		}

        /// <summary>
        /// Has the same argument checks and usedSize handling as the unpack wrapper, but delegates
        /// to load and its prefix-free layout.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
 		    usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads a layout different from pack's output: each string takes a fixed 93-byte slot with
        /// no length prefix and no terminator check, so buffers written by pack do not line up
        /// here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	    {
            // Called on srcBuf before any field is read; unpack does not make this call.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Same cut version normalisation as pack and unpack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            iRet = srcBuf.readInt32(ref iID);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iChapter);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            // The count is the full array capacity rather than a length taken from the data, so
            // the next field always starts 93 bytes after the string begins.
            int szLvNameCount = 93;
            iRet = srcBuf.readCString(ref szLvName, szLvNameCount);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            // Its offset is fixed at 8 + 93 bytes from the record start, since both leading
            // integers and the name slot have fixed sizes.
            iRet = srcBuf.readInt32(ref iLvID);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            // The description also takes a full 93-byte slot.
            int szDescriptionCount = 93;
            iRet = srcBuf.readCString(ref szDescription, szDescriptionCount);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            // The bonus groups follow the second slot in type, ID, para order, 1 through 5.
            iRet = srcBuf.readInt32(ref iBonusType1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusID1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusPara1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusType2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusID2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusPara2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusType3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusID3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusPara3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusType4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusID4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusPara4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusType5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusID5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            iRet = srcBuf.readInt32(ref iBonusPara5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            // Reached only when every read succeeded.
            return iRet;
        }

        /// <summary>
        /// buffer is assigned even when printing fails, so it then holds the text produced before
        /// the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        /// <summary>
        /// Prints each field on destBuf with the given indent and separator, labelled by its
        /// bracketed field name, in declaration order, and stops at the first print that fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	    {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Integers are formatted in decimal with "{0:d}".
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", iID);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChapter]", "{0:d}", iChapter);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Strings go through printString with the whole byte array rather than a separate
            // length.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szLvName]", szLvName);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLvID]", "{0:d}", iLvID);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The bonus values print in the same group order the binary layouts use.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType1]", "{0:d}", iBonusType1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID1]", "{0:d}", iBonusID1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara1]", "{0:d}", iBonusPara1);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType2]", "{0:d}", iBonusType2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID2]", "{0:d}", iBonusID2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara2]", "{0:d}", iBonusPara2);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType3]", "{0:d}", iBonusType3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID3]", "{0:d}", iBonusID3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara3]", "{0:d}", iBonusPara3);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType4]", "{0:d}", iBonusType4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID4]", "{0:d}", iBonusID4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara4]", "{0:d}", iBonusPara4);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType5]", "{0:d}", iBonusType5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID5]", "{0:d}", iBonusID5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara5]", "{0:d}", iBonusPara5);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Reached only when every field printed.
            return iRet;
        }
        /// <summary>
        /// Checks the array length and size limit, wraps the array for reading and delegates; the
        /// result is whatever the buffer overload returns, and sizeInfo is not written here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Reads nothing and leaves sizeInfo unchanged, returning TDR_ERR_HAVE_NOT_SET_SIZEINFO on
        /// every call.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
