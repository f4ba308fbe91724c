/*
 * Converts one record (a step id, two zero-terminated byte strings of at most 93 bytes, a
 * condition id and three integers) to and from TDR buffers. pack writes the fields in declaration
 * order and puts a 4-byte size before each string, filling that size in after the string and its
 * zero are written. unpack reads that same layout and checks each string size against the bytes
 * left, the 93-byte capacity and where the zero falls. load reads a different layout with no size
 * prefix: each string takes a fixed 93 bytes, and disableEndian is called on the buffer first. The
 * byte[] overloads wrap the caller's array in a read or write buffer and hand off to the buffer
 * overloads, visualize prints the fields as labelled text, and every method returns the first
 * error it meets.
 */
using System;
using System.Net.Sockets;
using UnityEngine;
using tsf4g.tde4unity;
using protocol;
using tsf4g_tdr_csharp;

namespace RESINFO
{
    /// <summary>
    /// Implements tsf4g_csharp_interface, so the TDR runtime can drive it through construct, pack,
    /// unpack, load, visualize and getSizeInfo.
    /// </summary>
    public class LimitActivitySetting : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so pack, unpack and load turn a cutVer of 0 or above 1 into 1. For
        /// example, 0 becomes 1 and 5 becomes 1. With these values every call runs with cutVer 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public Int32 iStepID;
        /// <summary>
        /// Holds zero-terminated bytes inside a 93-byte array created by the constructor. pack
        /// allows at most 92 bytes before the zero.
        /// </summary>
        public byte[] szDescription;
        public Int32 iConditionID;
        /// <summary>
        /// Same layout and limits as szDescription.
        /// </summary>
        public byte[] szCondition;
        public Int32 iPara1;
        public Int32 iPara2;
        public Int32 iScore;

        /// <summary>
        /// Both string arrays must be exactly 93 bytes. unpack compares incoming sizes with
        /// GetLength(0), and load reads a fixed 93 bytes into them.
        /// </summary>
        public LimitActivitySetting()
        {
            szDescription = new byte[93];
            szCondition = new byte[93];
        }

        /// <summary>
        /// Does nothing beyond reporting success. The fields keep whatever values the constructor
        /// or an earlier unpack or load left.
        /// </summary>
        public TdrError.ErrorType construct()
        {

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            return ret;
        }


        /// <summary>
        /// Returns an invalid-buffer error if the array is null, empty, or shorter than size. On
        /// success, buffer is replaced by the write buffer's begin pointer and usedSize gets the
        /// bytes written. On failure neither is changed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {

            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {

                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = pack(ref srcBuf, cutVer);

            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return ret;
        }



        //pack(接口函数)
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current". A request above CURRVERSION is lowered to it, since
            // no newer layout exists.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            //版本检查
            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //写入iStepID

            ret = destBuf.writeInt32(iStepID);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            /*write CString szDescription*/
            int pos_of_szDescription_size = destBuf.getUsedSize();

            ret = destBuf.reserve(4);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The size is counted from here, so the 4-byte prefix is not part of it.
            int pos_of_szDescription_begin = destBuf.getUsedSize();

            int strLenSZDESCRIPTION = TdrTypeUtil.cstrlen(szDescription);

            // cstrlen counts bytes before the first zero. A count of 93 or more would leave no
            // room for the terminator within the 93-byte capacity that unpack enforces.
            if (strLenSZDESCRIPTION >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szDescription, strLenSZDESCRIPTION);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // writeCString writes only strLen bytes, so the terminator is added here. unpack
            // requires the last counted byte to be zero.
            ret = destBuf.writeUInt8(0);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Covers the text plus its terminator. For "abc", strLen is 3, 3 bytes plus 1 zero are
            // written, and the size is 4.
            int szDescription_size = destBuf.getUsedSize() - pos_of_szDescription_begin;

            // Overwrites the 4 bytes reserved earlier, at their saved position, without moving the
            // write position.
            ret = destBuf.writeUInt32((UInt32)szDescription_size, pos_of_szDescription_size);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            //写入iConditionID

            ret = destBuf.writeInt32(iConditionID);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            /*write CString szCondition*/
            int pos_of_szCondition_size = destBuf.getUsedSize();

            ret = destBuf.reserve(4);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int pos_of_szCondition_begin = destBuf.getUsedSize();

            int strLenSZCONDITION = TdrTypeUtil.cstrlen(szCondition);

            if (strLenSZCONDITION >= 93)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szCondition, strLenSZCONDITION);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(0);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int szCondition_size = destBuf.getUsedSize() - pos_of_szCondition_begin;

            ret = destBuf.writeUInt32((UInt32)szCondition_size, pos_of_szCondition_size);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            //写入iPara1

            ret = destBuf.writeInt32(iPara1);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            //写入iPara2

            ret = destBuf.writeInt32(iPara2);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            //写入iScore

            ret = destBuf.writeInt32(iScore);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, so it reports how far reading
        /// got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {

            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }


        //unpack
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            //版本检查
            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //读取iStepID

            ret = srcBuf.readInt32(ref (iStepID));

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }
            /*read CString szDescription*/
            UInt32 szDescription_size = 0;

            // Reads the byte count that pack back-filled. It includes the terminating zero.
            ret = srcBuf.readUInt32(ref szDescription_size);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The checks run in this order: enough bytes left, fits in the 93-byte array, at least
            // 1 byte for the zero. A size of 94 fails as too big and a size of 0 fails as too
            // small.
            if (szDescription_size > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szDescription_size > szDescription.GetLength(0))
            {

                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (szDescription_size < 1)
            {

                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Only the first size bytes of the array are overwritten. Any bytes after them keep
            // their earlier contents.
            ret = srcBuf.readCString(ref szDescription, (int)szDescription_size);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The last byte read must be the terminator that pack writes.
            if (szDescription[szDescription_size - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // There must be no zero before the last byte. With size 4 and bytes a,0,b,0, cstrlen
            // gives 1, so the length is 2, which does not match 4, and a length conflict is
            // returned.
            Int32 szDescription_len = TdrTypeUtil.cstrlen(szDescription) + 1;

            if (szDescription_size != (UInt32)szDescription_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            //读取iConditionID

            ret = srcBuf.readInt32(ref (iConditionID));

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }
            /*read CString szCondition*/
            UInt32 szCondition_size = 0;

            ret = srcBuf.readUInt32(ref szCondition_size);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (szCondition_size > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)szCondition_size > szCondition.GetLength(0))
            {

                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (szCondition_size < 1)
            {

                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szCondition, (int)szCondition_size);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (szCondition[szCondition_size - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            Int32 szCondition_len = TdrTypeUtil.cstrlen(szCondition) + 1;

            if (szCondition_size != (UInt32)szCondition_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            //读取iPara1

            ret = srcBuf.readInt32(ref (iPara1));

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }

            //读取iPara2

            ret = srcBuf.readInt32(ref (iPara2));

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }

            //读取iScore

            ret = srcBuf.readInt32(ref (iScore));

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Like the unpack wrapper, usedSize is set whether or not load succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {

            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }


        //load(接口函数)
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Called on the caller's buffer before the version check, so it has already been
            // applied even when load returns early.
            srcBuf.disableEndian();
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            //版本检查
            if (BASEVERSION > cutVer)
            {

                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //读取iStepID

            ret = srcBuf.readInt32(ref (iStepID));

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }

            /*read CString szDescription*/
            Int32 szDescription_size = 93;

            ret = srcBuf.readCString(ref szDescription, szDescription_size);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }

            //读取iConditionID

            ret = srcBuf.readInt32(ref (iConditionID));

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }

            /*read CString szCondition*/
            Int32 szCondition_size = 93;

            // Again a fixed 93 bytes, so in this layout each record takes 4+93+4+93+4+4+4 = 206
            // bytes.
            ret = srcBuf.readCString(ref szCondition, szCondition_size);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }

            //读取iPara1

            ret = srcBuf.readInt32(ref (iPara1));

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }

            //读取iPara2

            ret = srcBuf.readInt32(ref (iPara2));

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }

            //读取iScore

            ret = srcBuf.readInt32(ref (iScore));

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {

                return ret;
            }

            return ret;
        }



        /// <summary>
        /// buffer is assigned even when visualize fails, so it then holds the text of the fields
        /// printed before the failing one.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            /*write Int32 iStepID*/
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStepID]", "{0:d}", iStepID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            /*write CString szDescription*/
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            /*write Int32 iConditionID*/
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConditionID]", "{0:d}", iConditionID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            /*write CString szCondition*/
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCondition]", szCondition);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            /*write Int32 iPara1*/
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara1]", "{0:d}", iPara1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            /*write Int32 iPara2*/
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara2]", "{0:d}", iPara2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            /*write Int32 iScore*/
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}", iScore);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }



        /// <summary>
        /// Returns an invalid-buffer error if the array is empty or shorter than size. Otherwise it
        /// wraps the array and hands off. sizeInfo is passed through by reference.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {

            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Ignores srcBuf and leaves sizeInfo unchanged. It always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot get a size from this record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {




            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }






    }

}
