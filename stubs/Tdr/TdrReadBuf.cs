/*
 * Every typed read goes through readRaw, which refuses a read longer than the bytes left and moves
 * the position only when it succeeds, so a failed read leaves both the position and dest
 * unchanged.
 */
using System;

// Stands in for the TDR library's read buffer (tsf4g_tdr_csharp.TdrReadBuf): reads numbers in
// network byte order (big-endian) from a byte array, or in little-endian (the resource-file form)
// once disableEndian() was called; C-strings are copied as raw bytes.
namespace tsf4g_tdr_csharp
{
    public class TdrReadBuf
    {
        private byte[] beginPtr;
        private int length;
        private int position;
        private bool isNetEndian = true;

        public TdrReadBuf(ref byte[] buf, int len)
        {
            beginPtr = buf;
            length = len;
            position = 0;
        }

        /// <summary>Reads the following numbers in little-endian (resource file) order.</summary>
        public void disableEndian()
        {
            isNetEndian = false;
        }

        public int getUsedSize()
        {
            return position;
        }

        public int getLeftSize()
        {
            return length - position;
        }

        public byte[] getBeginPtr()
        {
            return beginPtr;
        }

        private TdrError.ErrorType readRaw(int count, ref ulong value)
        {
            if (count > getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            ulong v = 0;
            for (int i = 0; i < count; i++)
            {
                int idx = isNetEndian ? i : count - 1 - i;
                v = (v << 8) | beginPtr[position + idx];
            }
            position += count;
            value = v;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType readInt8(ref sbyte dest)
        {
            ulong v = 0;
            TdrError.ErrorType ret = readRaw(1, ref v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (sbyte)v;
            return ret;
        }

        public TdrError.ErrorType readUInt8(ref byte dest)
        {
            ulong v = 0;
            TdrError.ErrorType ret = readRaw(1, ref v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (byte)v;
            return ret;
        }

        public TdrError.ErrorType readInt16(ref short dest)
        {
            ulong v = 0;
            TdrError.ErrorType ret = readRaw(2, ref v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (short)v;
            return ret;
        }

        public TdrError.ErrorType readUInt16(ref ushort dest)
        {
            ulong v = 0;
            TdrError.ErrorType ret = readRaw(2, ref v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (ushort)v;
            return ret;
        }

        public TdrError.ErrorType readInt32(ref int dest)
        {
            ulong v = 0;
            TdrError.ErrorType ret = readRaw(4, ref v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (int)v;
            return ret;
        }

        public TdrError.ErrorType readUInt32(ref uint dest)
        {
            ulong v = 0;
            TdrError.ErrorType ret = readRaw(4, ref v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (uint)v;
            return ret;
        }

        /// <summary>A float is its 4-byte IEEE-754 pattern, in the same byte order as an int.</summary>
        public TdrError.ErrorType readFloat(ref float dest)
        {
            ulong v = 0;
            TdrError.ErrorType ret = readRaw(4, ref v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = BitConverter.Int32BitsToSingle((int)v);
            return ret;
        }

        /// <summary>Copies count bytes into dest (terminator included, as the caller counts it).</summary>
        public TdrError.ErrorType readCString(ref byte[] dest, int count)
        {
            if (count > getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (dest == null || dest.Length < count)
            {
                dest = new byte[count];
            }
            Array.Copy(beginPtr, position, dest, 0, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
