/*
 * Serializes one buff record: an int ID, four nested Param attribute records, a one-byte flag and
 * a description string. The record can be written to or read from a byte buffer, or rendered as
 * readable text. It has two read formats. pack and unpack use a 4-byte length prefix before the
 * string. load reads the string against its fixed 256-byte capacity, with no prefix. Each byte[]
 * method validates its buffer, wraps it in a TDR buffer object and hands off to the overload of
 * the same name. Every step stops at the first error code that is not TDR_NO_ERROR.
 */
namespace RESINFO
{
    using tsf4g_tdr_csharp;

    public class BuffData : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, and the cutVer clamp in load, pack and unpack
        /// compares against them.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public int iID;
        /// <summary>
        /// The constructor fills all four slots, and load, pack and unpack call into every slot.
        /// The array must therefore keep exactly four non-null Param objects.
        /// </summary>
        public Param[] astAttr;
        public byte bStackable;
        /// <summary>
        /// Holds a NUL-terminated string in a 256-byte array. pack rejects text of 256 or more
        /// bytes. unpack rejects a length prefix above the array length.
        /// </summary>
        public byte[] szDesc;
        public static readonly uint CURRVERSION = 1;

        public BuffData()
        {
            this.astAttr = new Param[4];
            for (int i = 0; i < 4; i++)
            {
                this.astAttr[i] = new Param();
            }
            this.szDesc = new byte[256];
        }

        /// <summary>
        /// Returns success and does nothing else, because the constructor has already allocated the
        /// array, the Param objects and the string buffer.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Rejects an empty buffer or a size larger than the buffer, then hands off to the overload
        /// below. That overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never
        /// written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
            return sizeInfo2;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is copied from the read buffer even when load fails. It then counts the bytes
        /// consumed before the failing field.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Reads the fields in the same order pack writes them, but reads szDesc against its
        /// 256-byte capacity with no length prefix. Bytes produced by pack must therefore be read
        /// with unpack, not load.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 means "current", and any value above CURRVERSION is lowered to it. For
            // example, 0 becomes 1 and 7 becomes 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // On an early return, iID and any Param entries already read keep their new values, so
            // the object can be left partly updated.
            for (int i = 0; i < 4; i++)
            {
                ret = this.astAttr[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readUInt8(ref this.bStackable);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readCString(ref this.szDesc, 0x100);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// buffer and usedSize are updated only when packing succeeds. On an error, the caller's
        /// buffer reference and usedSize are left as passed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = this.pack(ref destBuf, cutVer);
            if (error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return error;
        }

        /// <summary>
        /// Writes, in this order: iID as int32, the four Params, bStackable as one byte, a 4-byte
        /// byte count, then the description bytes followed by a 0 terminator.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeInt32(this.iID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            for (int i = 0; i < 4; i++)
            {
                ret = this.astAttr[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.writeUInt8(this.bStackable);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Remembers where the count goes and reserves 4 bytes for it. The count is filled in
            // once the string has been written and its size is known.
            int descSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int descStart = destBuf.getUsedSize();
            int descLen = TdrTypeUtil.cstrlen(this.szDesc);
            // One byte must stay free for the terminator. A 255-character string packs as 256
            // bytes, which still fits the 256-byte array on unpack.
            if (descLen >= 0x100)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(this.szDesc, descLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The terminator is written separately and is included in the count. For "abc",
            // descLen is 3, four bytes are written and descSize is 4.
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int descSize = destBuf.getUsedSize() - descStart;
            // Writes the count into the 4 bytes reserved at descSizePos.
            ret = destBuf.writeUInt32((uint) descSize, descSizePos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return error;
        }

        /// <summary>
        /// Mirrors pack field for field. The string is read through its 4-byte count rather than a
        /// fixed width.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            for (int i = 0; i < 4; i++)
            {
                ret = this.astAttr[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readUInt8(ref this.bStackable);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            uint descSize = 0;
            ret = srcBuf.readUInt32(ref descSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // These checks run in this order: the count must fit in the unread bytes, must not
            // exceed the 256-byte array, and must be at least 1. All three must pass before the
            // string is read and before index descSize - 1 is used.
            if (descSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (descSize > this.szDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > descSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref this.szDesc, (int) descSize);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The last counted byte must be the terminator that pack appends.
            if (this.szDesc[((int) descSize) - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects text with a NUL inside it. For example, with count 4 the bytes "abc\0" give
            // cstrlen 3 + 1 = 4 and pass, but "a\0c\0" gives 2 and is rejected.
            int descRealSize = TdrTypeUtil.cstrlen(this.szDesc) + 1;
            if (descSize != descRealSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return ret;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies out its text even when an error stopped the
        /// rendering partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType error = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return error;
        }

        /// <summary>
        /// Prints the fields in wire order. Each Param is printed under an "[astAttr]" label with
        /// its index and one extra indent level.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}", new object[] { this.iID });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            for (int i = 0; i < 4; i++)
            {
                // Slots that are null are skipped here and print nothing.
                if (this.astAttr[i] != null)
                {
                    error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttr]", i, true);
                    if (error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return error;
                    }
                    // A negative indent is passed to the nested Param unchanged instead of being
                    // increased.
                    if (0 > indent)
                    {
                        error = this.astAttr[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        error = this.astAttr[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (error != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return error;
                    }
                }
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStackable]", "{0:d}", new object[] { this.bStackable });
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }
    }
}
