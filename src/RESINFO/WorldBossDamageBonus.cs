/*
 * Holds a record of seventeen Int32 fields and moves it between memory and byte buffers through
 * the tsf4g TDR runtime. Each operation has a byte-array wrapper that checks the array, builds a
 * TdrWriteBuf or TdrReadBuf and hands off to a buffer overload. pack, unpack and load walk the
 * fields in declaration order, and visualize prints them in that same order. The fields are the
 * only state. unpack and load write straight into them, so a failure part way leaves the earlier
 * fields updated and the later ones untouched. load differs from unpack only in calling
 * disableEndian on the read buffer first.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class WorldBossDamageBonus : tsf4g_csharp_interface
    {
        public WorldBossDamageBonus ()
        {
        }
        
        /// <summary>
        /// Fields are public and are serialised in exactly this order by pack, unpack, load and
        /// visualize. Adding, removing or reordering a field means changing all four methods
        /// together, and it changes the byte layout that existing data was written with.
        /// </summary>
        public Int32 iBOSSID;
        public Int32 iHurt;
        public Int32 iRewardStuffType1;
        public Int32 iRewardStuffID1;
        public Int32 iRewardNum1;
        public Int32 iRewardStuffType2;
        public Int32 iRewardStuffID2;
        public Int32 iRewardNum2;
        public Int32 iRewardStuffType3;
        public Int32 iRewardStuffID3;
        public Int32 iRewardNum3;
        public Int32 iRewardStuffType4;
        public Int32 iRewardStuffID4;
        public Int32 iRewardNum4;
        public Int32 iRewardStuffType5;
        public Int32 iRewardStuffID5;
        public Int32 iRewardNum5;
        
        /// <summary>
        /// Both version constants are 1. Every pack, unpack and load clamps its cutVer against
        /// them, and no field is written or read depending on the version, so each version-1 record
        /// has the same layout.
        /// </summary>
        public static readonly UInt32 BASEVERSION = ((UInt32)(1));
        public static readonly UInt32 CURRVERSION = ((UInt32)(1));
        
        /// <summary>
        /// Does no initialisation: the fields keep the C# default of zero, and the method always
        /// returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        } 
        
        /// <summary>
        /// Byte-array entry point for packing. It validates the array, wraps it in a TdrWriteBuf
        /// limited to size, runs the buffer overload and reports the packed length through
        /// usedSize.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer,  int size,  ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, and a size larger than the array, before any buffer
            // object is created. size may be smaller than the array, and it then limits the region
            // handed to the writer.
            if(null == buffer
                || 0 == buffer.GetLength(0)
                || ((int)size) > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf hostDestBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType ret = pack(ref hostDestBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer is reassigned from the writer's begin pointer, and usedSize is set, only
                // on success. On an error both keep the values the caller passed in.
                buffer = hostDestBuf.getBeginPtr();
                usedSize = hostDestBuf.getUsedSize();
            }
            
            return ret;
        } 
        
        /// <summary>
        /// Serialises the record into destBuf after settling the version. It stops at the first
        /// write that fails and returns that write's error, so fields written before the failure
        /// stay in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of zero, or one newer than CURRVERSION, means the current version. For
            // example, cutVer 0 or 7 becomes 1 here, while 1 stays 1.
            if ((((UInt32)(0)) == cutVer) || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // A version below BASEVERSION is refused before any byte is written, so destBuf is
            // untouched on this error.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Fields go out in declaration order, four bytes each, so a full record takes 4 × 17 =
            // 68 bytes and usedSize is 68 after a successful pack. Reordering these writes, or the
            // matching reads in unpack and load, changes the layout.
            ret = destBuf.writeInt32( iBOSSID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iHurt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardStuffType1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardStuffID1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardNum1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardStuffType2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardStuffID2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardNum2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardStuffType3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardStuffID3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardNum3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardStuffType4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardStuffID4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardNum4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardStuffType5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardStuffID5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = destBuf.writeInt32( iRewardNum5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            // Reaching this line means every write succeeded, so ret holds TDR_NO_ERROR.
            return ret;
        } 
        
        /// <summary>
        /// Byte-array entry point for unpacking, with the same array checks as pack. The decoded
        /// values land in this object's fields, not in a new object.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(null == buffer
                || 0 == buffer.GetLength(0)
                || ((int)size) > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            
            // usedSize is assigned even when unpack failed, so the caller then sees the reader's
            // used size at the point of the error. This can help find a short or damaged input.
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        } 
        
        /// <summary>
        /// Reads the 17 fields back in the order pack wrote them, after the same cutVer clamping,
        /// and returns the first read error.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((((UInt32)(0)) == cutVer) || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Each read writes straight into its field by reference. On an error, the fields read
            // before it already hold new values while the rest keep their old ones, and an input
            // shorter than 68 bytes fails somewhere along this chain.
            ret = srcBuf.readInt32( ref iBOSSID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iHurt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffType1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffID1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardNum1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffType2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffID2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardNum2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffType3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffID3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardNum3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffType4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffID4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardNum4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffType5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffID5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardNum5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            return ret;
        } 
        
        /// <summary>
        /// Same wrapper as unpack but routed to load, so usedSize is again set whether or not
        /// reading succeeded.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if(null == buffer
                || 0 == buffer.GetLength(0)
                || ((int)size) > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        } 
        
        /// <summary>
        /// Reads the same 68-byte, declaration-ordered layout as unpack. The only difference in
        /// this method is the disableEndian call on srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // The call comes before the version check, on a buffer the caller passed by reference,
            // so whatever it sets stays on that buffer after load returns, even when load fails.
            srcBuf.disableEndian();
            
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((((UInt32)(0)) == cutVer) || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readInt32( ref iBOSSID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iHurt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffType1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffID1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardNum1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffType2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffID2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardNum2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffType3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffID3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardNum3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffType4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffID4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardNum4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffType5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardStuffID5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = srcBuf.readInt32( ref iRewardNum5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            return ret;
        }
        
        /// <summary>
        /// Convenience form that renders into a fresh TdrVisualBuf and passes its text back through
        /// buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer,int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            
            // The text is taken even when visualize returned an error, so the caller then receives
            // whatever was printed before the failure.
            buffer = visualBuf.getVisualBuf();
            
            return ret;
        }
        
        /// <summary>
        /// Appends one entry per field to destBuf, in the same order as pack, labelled with the
        /// field name in brackets and formatted as a decimal with {0:d}. indent and separator go
        /// unchanged to every call, and the first failing print ends the method with its error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBOSSID]", "{0:d}", iBOSSID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHurt]", "{0:d}", iHurt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType1]", "{0:d}", iRewardStuffType1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID1]", "{0:d}", iRewardStuffID1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum1]", "{0:d}", iRewardNum1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType2]", "{0:d}", iRewardStuffType2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID2]", "{0:d}", iRewardStuffID2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum2]", "{0:d}", iRewardNum2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType3]", "{0:d}", iRewardStuffType3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID3]", "{0:d}", iRewardStuffID3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum3]", "{0:d}", iRewardNum3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType4]", "{0:d}", iRewardStuffType4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID4]", "{0:d}", iRewardStuffID4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum4]", "{0:d}", iRewardNum4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffType5]", "{0:d}", iRewardStuffType5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardStuffID5]", "{0:d}", iRewardStuffID5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRewardNum5]", "{0:d}", iRewardNum5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return ret; 
            } 
            
            return ret;
        } 
        
        /// <summary>
        /// Checks the array's length against size, wraps the array in a read buffer and defers to
        /// the overload below. For this record the result is never a size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) || ((int)size) > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        } 
        
        /// <summary>
        /// No size field is defined for this record, so every call reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        } 
    } 
} 
