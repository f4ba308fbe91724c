/*
 * Converts one task record, made of 27 integer fields and three 93-byte string arrays, between its
 * in-memory fields and the TDR buffer types. pack writes the fields in declaration order, giving
 * each string a 4-byte length prefix that is reserved first and filled in after the string bytes
 * and a zero terminator are written; unpack reads that same layout back and checks each prefix
 * against the bytes it covers. load reads a second layout, in which each string is a fixed 93-byte
 * block with no prefix, after switching off the read buffer's endian handling. visualize renders
 * every field as labelled text. Each byte-array overload checks the array and wraps it in a buffer
 * object before calling the matching buffer overload, and every step stops at its first error
 * code.
 */
namespace RESINFO
{
    using System;
    using tsf4g_tdr_csharp;
    
    
    /// <summary>
    /// Every method reports its outcome as a TdrError.ErrorType instead of throwing. The member
    /// order in pack, unpack and load must stay in step, or packed records will not read back into
    /// the same fields.
    /// </summary>
    public class NormalTaskData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read first in every layout, as a 32-bit integer.
        /// </summary>
        public int iNormalTaskID;
        /// <summary>
        /// pack accepts at most 92 content bytes here, because it rejects a cstrlen of 93 or more
        /// so that the zero terminator still fits in the 93-byte array. unpack and load overwrite
        /// the array through readCString.
        /// </summary>
        public byte[] szTitle = new byte[93];
        public int iPicID;
        /// <summary>
        /// Has the same 92-byte content limit and the same prefixed encoding as szTitle, and comes
        /// right after iPicID.
        /// </summary>
        public byte[] szDescription = new byte[93];
        /// <summary>
        /// Follows szDescription directly with no integer between them, so in the packed layout two
        /// length-prefixed strings sit back to back.
        /// </summary>
        public byte[] szDisplayBonus = new byte[93];
        /// <summary>
        /// From here on every field is a plain 32-bit integer, 25 of them in all, ending with
        /// iBonusPara5.
        /// </summary>
        public int iPerTask;
        public int iSuccessorTask1;
        public int iSuccessorTask2;
        public int iUnlockConditionID;
        public int iUnlockConditionPara1;
        public int iUnlockConditionPara2;
        public int iFinishConditionID;
        public int iFinishConditionPara1;
        public int iFinishConditionPara2;
        public int iFinishConditionPara3;
        /// <summary>
        /// The five bonus groups each repeat three integers, Type, ID and Para, and every method
        /// handles them group by group from 1 to 5.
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
        
        /// <summary>
        /// Lowest cutVer accepted. With BASEVERSION and CURRVERSION both 1, the clamping in pack,
        /// unpack and load turns every cutVer into 1, so the TDR_ERR_CUTVER_TOO_SMALL branch is
        /// never taken.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        /// <summary>
        /// Upper bound for cutVer. Zero or any larger value is replaced by it, so passing 0 means
        /// the current version; for example, cutVer 7 becomes 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Sets no field and always reports TDR_NO_ERROR; the array fields already get their
        /// 93-byte buffers from their initializers.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            return ret;
        }
        
        /// <summary>
        /// Checks the caller's array, then wraps it with size in a TdrWriteBuf and calls the buffer
        /// overload. A null or empty array, or a size larger than the array, fails before anything
        /// is written.
        /// </summary>
        public TdrError.ErrorType pack(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // Any failed write further down comes back unchanged through ret.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            // On failure, usedSize and the caller's reference are left as they were; on success
            // both are updated from the write buffer.
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if ((ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                // The caller's array reference is replaced with the array that getBeginPtr
                // returns, so callers should read the packed bytes through the returned reference
                // rather than one saved before the call.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return ret;
        }
        
        /// <summary>
        /// Writes the length-prefixed binary layout into destBuf and returns the first error any
        /// write reports; bytes written before a failure stay in the buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer is only clamped and checked here. No field is skipped for any version, so
            // every successful call writes the same set of fields.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            // With both constants at 1, this test is false after clamping; it only takes effect if
            // BASEVERSION is raised above CURRVERSION's clamped value.
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = destBuf.writeInt32(iNormalTaskID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Records where the prefix goes, then reserves four bytes for it. The title's byte
            // count is only known after its bytes are written, and the slot is filled in later
            // with a positioned writeUInt32.
            int iNormalTaskIDAddonPos = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(System.UInt32));
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The used size before the string is the baseline for measuring how many bytes the
            // string and its terminator take.
            int construct_0_szTitle_usedSize = destBuf.getUsedSize();
            int string_len = TdrTypeUtil.cstrlen(szTitle);
            // A cstrlen of 93 would leave no room for a terminator inside the 93-byte field, and
            // unpack requires one, so it is rejected here before any string byte is written.
            if ((string_len >= 93))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // Any write failure returns at once and leaves the reserved prefix slot unfilled in
            // the buffer.
            ret = destBuf.writeCString(szTitle, string_len);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // writeCString is given only the content length, so the zero terminator is appended
            // separately; unpack rejects a string whose last counted byte is not zero.
            ret = destBuf.writeUInt8(0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The prefix value is the measured byte count including the terminator. For example,
            // if cstrlen reports 5 and the two writes add 6 bytes, 6 goes into the reserved slot.
            // A cstrlen of 0 still leaves the terminator, which meets unpack's minimum of 1.
            int construct_0_szTitle_actualSize = (destBuf.getUsedSize() - construct_0_szTitle_usedSize);
            // Uses the overload that takes a position, so the length lands in the reserved slot
            // rather than at the current end of the buffer.
            ret = destBuf.writeUInt32(((System.UInt32)(construct_0_szTitle_actualSize)), iNormalTaskIDAddonPos);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // iPicID comes between the title and the description and has no prefix of its own.
            ret = destBuf.writeInt32(iPicID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Repeats the reserve, write, terminate and fill-in sequence used for szTitle, this
            // time for szDescription.
            int szdDescriptionAddonPos = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(System.UInt32));
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            int construct_1_szDescription_usedSize = destBuf.getUsedSize();
            int string_len_2 = TdrTypeUtil.cstrlen(szDescription);
            if ((string_len_2 >= 93))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            ret = destBuf.writeCString(szDescription, string_len_2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The measured size covers the description bytes plus the terminator and goes into the
            // slot saved at szdDescriptionAddonPos.
            int construct_1_szDescription_actualSize = (destBuf.getUsedSize() - construct_1_szDescription_usedSize);
            ret = destBuf.writeUInt32(((System.UInt32)(construct_1_szDescription_actualSize)), szdDescriptionAddonPos);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Third and last length-prefixed string; its prefix follows the description's
            // terminator directly.
            int sziDisplayBonusAddonPos = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(System.UInt32));
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            int construct_2_szDisplayBonus_usedSize = destBuf.getUsedSize();
            int string_len_3 = TdrTypeUtil.cstrlen(szDisplayBonus);
            if ((string_len_3 >= 93))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            ret = destBuf.writeCString(szDisplayBonus, string_len_3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeUInt8(0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            int construct_2_szDisplayBonus_actualSize = (destBuf.getUsedSize() - construct_2_szDisplayBonus_usedSize);
            ret = destBuf.writeUInt32(((System.UInt32)(construct_2_szDisplayBonus_actualSize)), sziDisplayBonusAddonPos);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The remaining 25 integers are written one after another, with no prefixes between
            // them, in the same order that unpack and load read them.
            ret = destBuf.writeInt32(iPerTask);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iSuccessorTask1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iSuccessorTask2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Unlock group: an ID followed by two Para values, written as plain integers.
            ret = destBuf.writeInt32(iUnlockConditionID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iUnlockConditionPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iUnlockConditionPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Finish group: an ID followed by three Para values, kept in the same order in every
            // method.
            ret = destBuf.writeInt32(iFinishConditionID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iFinishConditionPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iFinishConditionPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iFinishConditionPara3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // First of the five bonus groups; each group writes Type, ID and Para in that order.
            ret = destBuf.writeInt32(iBonusType1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusID1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusType2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusID2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusType3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusID3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusPara3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusType4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusID4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusPara4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusType5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = destBuf.writeInt32(iBonusID5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Last field. This method writes no trailer after it.
            ret = destBuf.writeInt32(iBonusPara5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Reached only when every write succeeded, so ret is TDR_NO_ERROR here.
            return ret;
        }
        
        /// <summary>
        /// Checks the array the same way pack does, then decodes through a TdrReadBuf built from
        /// the array and size.
        /// </summary>
        public TdrError.ErrorType unpack(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking failed, so on failure it tells how far reading
            // got before the error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Reads the layout that pack writes, assigning straight into the fields. When a read or
        /// check fails, fields read before it keep their new values and later fields keep their old
        /// ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamping as in pack; cutVer does not change which fields are read.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Any error from this first read is returned before any string is touched.
            ret = srcBuf.readInt32(ref iNormalTaskID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The four-byte prefix gives the string's byte count including its terminator, and it
            // is checked before any string byte is read.
            uint construct_0_szTitle_actualSize = 0;
            ret = srcBuf.readUInt32(ref construct_0_szTitle_actualSize);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Rejects a prefix that claims more bytes than remain in the buffer.
            if ((construct_0_szTitle_actualSize > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            // A prefix above 93 would not fit the destination array: 94 is rejected, and 93 is
            // accepted.
            if ((construct_0_szTitle_actualSize > szTitle.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // A zero prefix cannot hold even the terminator. Rejecting it also keeps the unsigned
            // index actualSize minus 1 below from wrapping around.
            if ((construct_0_szTitle_actualSize < 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            // readCString is given the prefix value, terminator included, as its length.
            ret = srcBuf.readCString(ref szTitle, ((int)(construct_0_szTitle_actualSize)));
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The last counted byte must be the terminator that pack appends.
            if ((szTitle[(construct_0_szTitle_actualSize - ((uint)(1)))] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // cstrlen plus one must equal the prefix. For example, a prefix of 6 with cstrlen
            // reporting 2 gives 3 and is a conflict, while a prefix of 6 with cstrlen reporting 5
            // passes.
            int construct_0_szTitle_actualtmpSize = (TdrTypeUtil.cstrlen(szTitle) + 1);
            if ((construct_0_szTitle_actualSize != construct_0_szTitle_actualtmpSize))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // iPicID sits between the title and the description, matching pack's order.
            ret = srcBuf.readInt32(ref iPicID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The description gets the same prefix, bounds, terminator and length-agreement checks
            // as the title.
            uint construct_1_szDescription_actualSize = 0;
            ret = srcBuf.readUInt32(ref construct_1_szDescription_actualSize);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            if ((construct_1_szDescription_actualSize > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if ((construct_1_szDescription_actualSize > szDescription.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            if ((construct_1_szDescription_actualSize < 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            ret = srcBuf.readCString(ref szDescription, ((int)(construct_1_szDescription_actualSize)));
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            if ((szDescription[(construct_1_szDescription_actualSize - ((uint)(1)))] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int construct_1_szDescription_actualtmpSize = (TdrTypeUtil.cstrlen(szDescription) + 1);
            if ((construct_1_szDescription_actualSize != construct_1_szDescription_actualtmpSize))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The display bonus string is read and checked the same way, directly after the
            // description bytes.
            uint construct_2_szDisplayBonus_actualSize = 0;
            ret = srcBuf.readUInt32(ref construct_2_szDisplayBonus_actualSize);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            if ((construct_2_szDisplayBonus_actualSize > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            
            if ((construct_2_szDisplayBonus_actualSize > szDisplayBonus.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            if ((construct_2_szDisplayBonus_actualSize < 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            
            ret = srcBuf.readCString(ref szDisplayBonus, ((int)(construct_2_szDisplayBonus_actualSize)));
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            if ((szDisplayBonus[(construct_2_szDisplayBonus_actualSize - ((uint)(1)))] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int construct_2_szDisplayBonus_actualtmpSize = (TdrTypeUtil.cstrlen(szDisplayBonus) + 1);
            if ((construct_2_szDisplayBonus_actualSize != construct_2_szDisplayBonus_actualtmpSize))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The 25 trailing integers get no checks beyond each read's own result.
            ret = srcBuf.readInt32(ref iPerTask);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iSuccessorTask1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iSuccessorTask2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iUnlockConditionID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iUnlockConditionPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iUnlockConditionPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iFinishConditionID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iFinishConditionPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iFinishConditionPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iFinishConditionPara3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusType1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusID1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusType2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusID2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusType3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusID3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusPara3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusType4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusID4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusPara4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusType5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusID5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusPara5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Reached only after all 27 integers and all three strings were read and checked.
            return ret;
        }
        
        /// <summary>
        /// Same checks and usedSize behaviour as the byte-array unpack, but decodes the fixed-width
        /// layout.
        /// </summary>
        public TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((((buffer == null) 
                        || (buffer.GetLength(0) == 0)) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            // As in unpack, usedSize is reported whether or not load succeeded.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Reads a layout in which each string fills a fixed 93-byte block with no prefix. Unlike
        /// unpack, it checks neither terminators nor string lengths.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Switches off endian handling on the given buffer before the first read, which unpack
            // does not do. Nothing here turns it back on, so a buffer passed in by reference stays
            // in that state after load returns.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Same leading integer as in the prefixed layout; only the string encoding differs.
            ret = srcBuf.readInt32(ref iNormalTaskID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The full array size is requested for every string, whatever text it holds. If each
            // readCString call consumes the count it is given, one record spans 4 + 93 + 4 + 93 +
            // 93 + 25 × 4 = 387 bytes.
            int construct_0_szTitle_actualSize = 93;
            ret = srcBuf.readCString(ref szTitle, construct_0_szTitle_actualSize);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // With no prefixes in this layout, iPicID starts right after the 93-byte title block.
            ret = srcBuf.readInt32(ref iPicID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The description block follows iPicID, also at the fixed width of 93.
            int construct_1_szDescription_actualSize = 93;
            ret = srcBuf.readCString(ref szDescription, construct_1_szDescription_actualSize);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The display bonus block follows the description block directly.
            int construct_2_szDisplayBonus_actualSize = 93;
            ret = srcBuf.readCString(ref szDisplayBonus, construct_2_szDisplayBonus_actualSize);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // The trailing integers are read in the same order as in pack and unpack.
            ret = srcBuf.readInt32(ref iPerTask);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iSuccessorTask1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iSuccessorTask2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iUnlockConditionID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iUnlockConditionPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iUnlockConditionPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iFinishConditionID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iFinishConditionPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iFinishConditionPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iFinishConditionPara3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusType1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusID1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusType2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusID2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusType3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusID3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusPara3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusType4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusID4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusPara4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusType5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iBonusID5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Last field of the fixed layout.
            ret = srcBuf.readInt32(ref iBonusPara5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Reached only once every field has been read without error.
            return ret;
        }
        
        /// <summary>
        /// Builds the text in a new TdrVisualBuf and hands its contents back through buffer, even
        /// when an error stopped the output partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        /// <summary>
        /// Appends one labelled entry per field in declaration order: integers go through
        /// printVariable with the "{0:d}" decimal format, and the three byte arrays go through
        /// printString. It stops at the first print that fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Each label is the field name in square brackets; indent and separator are passed
            // unchanged to every print.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNormalTaskID]", "{0:d}", iNormalTaskID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // String fields are passed to printString as the whole array, not cut to a length from
            // cstrlen.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPicID]", "{0:d}", iPicID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDisplayBonus]", szDisplayBonus);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPerTask]", "{0:d}", iPerTask);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuccessorTask1]", "{0:d}", iSuccessorTask1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuccessorTask2]", "{0:d}", iSuccessorTask2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockConditionID]", "{0:d}", iUnlockConditionID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockConditionPara1]", "{0:d}", iUnlockConditionPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockConditionPara2]", "{0:d}", iUnlockConditionPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionID]", "{0:d}", iFinishConditionID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionPara1]", "{0:d}", iFinishConditionPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionPara2]", "{0:d}", iFinishConditionPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishConditionPara3]", "{0:d}", iFinishConditionPara3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType1]", "{0:d}", iBonusType1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID1]", "{0:d}", iBonusID1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara1]", "{0:d}", iBonusPara1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType2]", "{0:d}", iBonusType2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID2]", "{0:d}", iBonusID2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara2]", "{0:d}", iBonusPara2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType3]", "{0:d}", iBonusType3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID3]", "{0:d}", iBonusID3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara3]", "{0:d}", iBonusPara3);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType4]", "{0:d}", iBonusType4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID4]", "{0:d}", iBonusID4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara4]", "{0:d}", iBonusPara4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusType5]", "{0:d}", iBonusType5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusID5]", "{0:d}", iBonusID5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            // Final entry; the visual output ends after iBonusPara5.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusPara5]", "{0:d}", iBonusPara5);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            
            return ret;
        }
        
        /// <summary>
        /// Checks the array only for being empty or shorter than size, then calls the buffer
        /// overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(System.Byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // The read buffer is built over the given array and size, but the overload it is
            // passed to never reads from it.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so neither
        /// overload yields a size for this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
