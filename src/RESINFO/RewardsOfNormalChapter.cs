/*
 * Holds one record of eighteen 32-bit integer fields and converts it to and from byte buffers
 * through the TDR library: pack writes the fields, unpack and load read them back, and visualize
 * renders them as text. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and calls the overload of the same name that does the field-by-field work. All
 * binary paths handle the fields in one fixed order: iID, iChapter, iStarCount, then five groups
 * of type, ID and parameter. Reading only recovers the written values while that order matches on
 * both sides. Every step returns a TdrError.ErrorType, and the first code other than TDR_NO_ERROR
 * ends the call.
 */
using System;
using System.Xml.Serialization;
using tsf4g_tdr_csharp;



namespace RESINFO
{
    /// <summary>
    /// Implements tsf4g_csharp_interface, as ServerListData does, so both records expose construct,
    /// pack, unpack, load, visualize and getSizeInfo with identical signatures.
    /// </summary>
    public class RewardsOfNormalChapter : tsf4g_csharp_interface
    {
        /// <summary>
        /// Leaves every field at 0; nothing needs allocating because the record holds only
        /// integers.
        /// </summary>
        public RewardsOfNormalChapter()
        {
        }

        /// <summary>
        /// Lowest version accepted as cutVer. With this and CURRVERSION both 1, every cutVer passed
        /// in is normalised to 1, so the too-small check never fails.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Highest version this layout knows; pack, unpack and load replace a cutVer of 0, or one
        /// above this value, with it.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The eighteen fields below are encoded as 4-byte Int32 values in exactly this declaration
        /// order, 72 bytes in all. Adding, removing or reordering one changes the binary layout and
        /// must be mirrored in pack, unpack, load and visualize.
        /// </summary>
        public Int32 iID;
        public Int32 iChapter;
        public Int32 iStarCount;
        /// <summary>
        /// Bonus slots 1 to 5 each take three consecutive fields (type, ID, parameter) and are
        /// processed slot by slot, not all types first.
        /// </summary>
        public Int32 iBonusType1;
        public Int32 iBonusID1;
        public Int32 iBonusPara1;
        public Int32 iBonusType2;
        public Int32 iBonusID2;
        public Int32 iBonusPara2;
        public Int32 iBonusType3;
        public Int32 iBonusID3;
        public Int32 iBonusPara3;
        public Int32 iBonusType4;
        public Int32 iBonusID4;
        public Int32 iBonusPara4;
        public Int32 iBonusType5;
        public Int32 iBonusID5;
        public Int32 iBonusPara5;
        /// <summary>
        /// Returns success without touching any field, so it does not reset a record already filled
        /// by unpack or load.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for pack. A null or empty array, or a size larger than the array,
        /// returns TDR_ERR_INVALID_BUFFER_PARAMETER before any writing; otherwise at most size
        /// bytes are written through a TdrWriteBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Only on success are buffer and usedSize updated; on failure usedSize keeps the
                // caller's value, so check the return code before trusting it. A complete pack of
                // this record uses 72 bytes.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the fields to destBuf in declaration order. The first write that does not return
        /// TDR_NO_ERROR is returned at once, with the fields before it already in the buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and anything newer than CURRVERSION is
            // capped to it: 0 becomes 1, 7 becomes 1, 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // Rejects versions older than the layout supports. With both constants at 1, the clamp
            // above always leaves cutVer at 1, so this return is reached only if BASEVERSION is
            // raised.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // From here the write order must match the read order in unpack and load exactly. The
            // encoded form holds only the values written here, with nothing to identify each one.
            iRet = destBuf.writeInt32(iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iChapter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iStarCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusType1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusID1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusPara1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusType2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusID2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusPara2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusType3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusID3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusPara3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusType4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusID4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusPara4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusType5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusID5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBonusPara5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            // Reached only when all eighteen writes succeeded, so iRet is TDR_NO_ERROR here.
            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for unpack, with the same buffer checks as pack; it reads from
        /// the first size bytes of the array.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so it then reflects the position reached
            // rather than a complete 72-byte record.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the fields from srcBuf in the order pack wrote them, overwriting this object's
        /// values as it goes. When a read fails, the earlier fields already hold new values and the
        /// rest keep their old ones, so a failed unpack can leave a mixed record.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iChapter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iStarCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusType1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusID1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusPara1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusType2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusID2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusPara2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusType3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusID3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusPara3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusType4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusID4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusPara4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusType5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusID5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBonusPara5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            return iRet;
        }
    
        /// <summary>
        /// Byte-array entry point for load; same checks and usedSize handling as unpack's entry
        /// point, but it delegates to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the same eighteen Int32 fields in the same order as unpack; the one difference is
        /// the disableEndian call on srcBuf before anything is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the version check, so it acts on srcBuf even when load then returns an
            // error; srcBuf is passed by ref, so the caller's buffer is the one affected.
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

            iRet = srcBuf.readInt32(ref iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iChapter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iStarCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusType1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusID1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusPara1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusType2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusID2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusPara2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusType3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusID3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusPara3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusType4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusID4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusPara4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusType5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusID5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      
            iRet = srcBuf.readInt32(ref iBonusPara5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                      

            return iRet;
        }
    
        /// <summary>
        /// Renders the record by filling a new TdrVisualBuf and returning its text in buffer.
        /// buffer is assigned even when a field fails to print, so it may then hold only the fields
        /// printed so far.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
       
        /// <summary>
        /// Emits one entry per field through TdrBufUtil.printVariable, labelled with the field name
        /// in square brackets and formatted with {0:d} as a decimal integer; for example,
        /// iStarCount 3 prints as 3 under [iStarCount]. indent and separator are passed unchanged
        /// to every call.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", 
                "{0:d}", iID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChapter]", 
                "{0:d}", iChapter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStarCount]", 
                "{0:d}", iStarCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType1]", 
                "{0:d}", iBonusType1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID1]", 
                "{0:d}", iBonusID1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara1]", 
                "{0:d}", iBonusPara1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType2]", 
                "{0:d}", iBonusType2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID2]", 
                "{0:d}", iBonusID2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara2]", 
                "{0:d}", iBonusPara2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType3]", 
                "{0:d}", iBonusType3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID3]", 
                "{0:d}", iBonusID3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara3]", 
                "{0:d}", iBonusPara3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType4]", 
                "{0:d}", iBonusType4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID4]", 
                "{0:d}", iBonusID4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara4]", 
                "{0:d}", iBonusPara4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType5]", 
                "{0:d}", iBonusType5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID5]", 
                "{0:d}", iBonusID5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara5]", 
                "{0:d}", iBonusPara5);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Success only if every field printed.
            return iRet;
        }


        /// <summary>
        /// Byte-array entry point for getSizeInfo. It rejects an empty array or a size larger than
        /// the array and wraps the bytes, but the result comes entirely from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This record defines no size-information field, so the call always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged. The encoded length is
        /// instead the fixed 72 bytes, or usedSize after unpack.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
