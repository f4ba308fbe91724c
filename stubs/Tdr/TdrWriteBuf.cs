using System;

// Stands in for the TDR library's write buffer (tsf4g_tdr_csharp.TdrWriteBuf): writes numbers in
// network byte order (big-endian) into a caller's byte array of a given usable size; C-strings are
// copied as raw bytes; reserve() skips room that writeUInt32(v, pos) fills in later.
namespace tsf4g_tdr_csharp
{
    public class TdrWriteBuf
    {
        private byte[] beginPtr;
        private int length;
        private int position;

        public TdrWriteBuf(ref byte[] buf, int len)
        {
            beginPtr = buf;
            length = len;
            position = 0;
        }

        public byte[] getBeginPtr()
        {
            return beginPtr;
        }

        public int getUsedSize()
        {
            return position;
        }

        public TdrError.ErrorType reserve(int count)
        {
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType reserve(uint count)
        {
            return reserve((int)count);
        }

        private TdrError.ErrorType writeRaw(ulong value, int count, int pos)
        {
            if (pos < 0 || count > length - pos)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            for (int i = count - 1; i >= 0; i--)
            {
                beginPtr[pos + i] = (byte)value;
                value >>= 8;
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType writeRaw(ulong value, int count)
        {
            TdrError.ErrorType ret = writeRaw(value, count, position);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) position += count;
            return ret;
        }

        public TdrError.ErrorType writeInt8(sbyte src) { return writeRaw((ulong)(byte)src, 1); }
        public TdrError.ErrorType writeUInt8(byte src) { return writeRaw(src, 1); }
        public TdrError.ErrorType writeInt16(short src) { return writeRaw((ulong)(ushort)src, 2); }
        public TdrError.ErrorType writeUInt16(ushort src) { return writeRaw(src, 2); }
        public TdrError.ErrorType writeInt32(int src) { return writeRaw((ulong)(uint)src, 4); }
        public TdrError.ErrorType writeUInt32(uint src) { return writeRaw(src, 4); }

        /// <summary>Writes at an earlier position (a length reserved before its string) without moving on.</summary>
        public TdrError.ErrorType writeUInt32(uint src, int pos)
        {
            if (pos + 4 > position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            return writeRaw(src, 4, pos);
        }

        /// <summary>A float is its 4-byte IEEE-754 pattern, in the same byte order as an int.</summary>
        public TdrError.ErrorType writeFloat(float src)
        {
            return writeRaw((ulong)(uint)BitConverter.SingleToInt32Bits(src), 4);
        }

        public TdrError.ErrorType writeCString(byte[] src, int count)
        {
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            Array.Copy(src, 0, beginPtr, position, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
