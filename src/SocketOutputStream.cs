/*
 * Queues outgoing bytes in a growable circular array and sends them through a CSocket. The Write
 * methods append at m_Tail and grow the array through Resize whenever the free space would run
 * out. Flush sends from m_Head and sets both indexes back to 0 once everything has gone. The size
 * limit m_MaxBufferLen is checked only in Flush, which discards all queued bytes when the array
 * has grown past it. Flush may send only part of the data; the rest stays queued for the next
 * call.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;

/*****
    * This stream is for sending network data to a network connection which is non-blocking mode.
    */
public class SocketOutputStream 
{
    /// <summary>
    /// Starting size of the array, and the size that Initsize returns to.
    /// </summary>
    public const int DEFAULTSOCKETOUTPUTBUFFERSIZE = 8192;
    /// <summary>
    /// Default limit: Flush discards everything and returns -2 once the array is larger than this.
    /// Growing by the minimum half each time, 8192 reaches 139968, the first size above the limit,
    /// after seven resizes.
    /// </summary>
    public const int DISCONNECTSOCKETOUTPUTSIZE = 102400;
    public CSocket m_pSocket;		// 本stream所使用的socket
    byte[] m_Buffer; // network data buffer
    uint m_BufferLen;	// length of buffer in bytes
    uint m_MaxBufferLen; // 最大缓冲长度
    uint m_Head;		// the first byte readable in buffer.(inclusive-end)
    uint m_Tail;		// the first byte not readable in buffer.(exclusive-end)

    public SocketOutputStream(CSocket sock, uint BufferSize = DEFAULTSOCKETOUTPUTBUFFERSIZE, uint MaxBufferSize = DISCONNECTSOCKETOUTPUTSIZE )
    {
        m_pSocket = sock;
        m_BufferLen = BufferSize;
        m_MaxBufferLen = MaxBufferSize;
        m_Head = 0;
        m_Tail = 0;

        m_Buffer = new byte[m_BufferLen];
	}

    // 向缓冲中写入数据buf，长度为len
    public uint Write(byte[] buf, uint len)
    {
        uint size_left;
        // The free space keeps one byte in reserve, so head equal to tail always means empty; e.g.
        // length 8192, head 0, tail 100 leaves 8091 bytes.
        if (m_Head <= m_Tail)	size_left = (m_BufferLen - m_Tail + m_Head - 1);
        else size_left = (m_Head - m_Tail - 1);
        // Even a write that would exactly fill the free space makes the array grow, by at least
        // len - size_left + 1 bytes and in practice by at least half the array.
        if( len >= size_left )
		{
            // Resize leaves the data unwrapped at index 0, so the copy below takes the head-at-0
            // path.
            if (!Resize((int)(len - size_left) + 1))	return 0;
        }

        if (m_Head <= m_Tail)
        {
            // With head at 0 the free space is one run after tail, so the write is a single copy.
            if (m_Head == 0)
            {
                size_left = (m_BufferLen - m_Tail - 1);
                Buffer.BlockCopy(buf, 0, m_Buffer, (int)m_Tail, (int)len);
            }
            else
            {
                // With head past 0 the free space runs to the end of the array and continues at
                // index 0, so a long write is split; e.g. length 16, head 4, tail 12, len 6 copies
                // 4 bytes at 12 and 2 at 0.
                size_left = (m_BufferLen - m_Tail);
                if (len <= size_left) Buffer.BlockCopy(buf, 0, m_Buffer, (int)m_Tail, (int)len);
                else
                {
                    Buffer.BlockCopy(buf, 0, m_Buffer, (int)m_Tail, (int)size_left);
                    Buffer.BlockCopy(buf, (int)size_left, m_Buffer, 0, (int)(len - size_left));
                }
            }
        }
        else Buffer.BlockCopy(buf, 0, m_Buffer, (int)m_Tail, (int)len);

        // The modulo wraps tail; in the example above tail ends at 2.
        m_Tail = ( m_Tail + len ) % m_BufferLen;
        return len;
    }

    //	向缓冲中写入一个数据到src中,返回copy的字节数(正常情况下为1)
    public uint WriteUInt8(byte src)
    {
        byte[] rport = new byte[1];
        rport[0] = src;
        return Write(rport, 1);
    }

    // 向缓冲中写入一个数据到src中,返回copy的字节数(正常情况下为1)
    public uint WriteInt8(sbyte src)
    {
        return WriteUInt8((byte)src);
    }

    // 向缓冲中写入一个uint16 到src中,返回copy的字节数(正常情况下为2)
    public uint WriteUInt16(ushort src)
    {
        // Unsigned values are written with their bits kept as signed, so 65535 goes out as the
        // bytes of -1.
        return WriteInt16((short)src);
    }

    // 向缓冲中写入一个int16 到src中,返回copy的字节数(正常情况下为2)
    public uint WriteInt16(short src)
    {
        // BitConverter lays out the bytes in the host byte order, which the receiving side has to
        // match.
        byte[] tm = BitConverter.GetBytes(src);
        return Write(tm, 2);
    }

    //	向缓冲中写入一个uint32 到src中,返回copy的字节数(正常情况下为4)
    public uint WriteUInt32(uint src)
    {
        return WriteInt32((int)src);
    }

    //	向缓冲中写入一个int32 到src中,返回copy的字节数(正常情况下为4)
    public uint WriteInt32(int src)
    {
        byte[] tm = BitConverter.GetBytes(src);
        return Write(tm, 4);
    }

    //	向缓冲中写入一个uint64 到src中,返回copy的字节数(正常情况下为8)
    public uint WriteUInt64(ulong src)
    {
        return WriteInt64((long)src);
    }

    //	向缓冲中写入一个int64 到src中,返回copy的字节数(正常情况下为8)
    public uint WriteInt64(long src)
    {
        byte[] tm = BitConverter.GetBytes(src);
        return Write(tm, 8);
    }

    /// <summary>
    /// Drops every queued byte and shrinks back to the default size; Flush calls this once the
    /// limit has been passed.
    /// </summary>
    public void Initsize()
    {
        m_Head = 0;
        m_Tail = 0;
        m_Buffer = new byte[DEFAULTSOCKETOUTPUTBUFFERSIZE];
        m_BufferLen = DEFAULTSOCKETOUTPUTBUFFERSIZE;
    }

    // 返回正值代表正确,负值代表错误.正值得情况下如果不为0就是发送的字节数
    // 注意，由于是非阻塞的，可能一个字节都没有发送。
    public int Flush()
	{
        // The result counts only the bytes sent in this call. A return of 0 can still follow some
        // progress, because m_Head has already moved past every byte sent.
        uint wrote = 0;
        uint wrote_tmp = 0;
        uint remain = 0;

        // The limit is checked before anything is sent, so when the array has grown past
        // m_MaxBufferLen the queued data is discarded, not sent.
        if (m_BufferLen > m_MaxBufferLen)
        {
            Initsize();
            return -2;
        }

        SocketFlags flags = SocketFlags.None;
        if (m_Head < m_Tail)
        {
			remain = (m_Tail - m_Head);
			// A non-blocking send may take only part of the data, so the loop repeats until remain
			// is 0.
			while(remain > 0)
			{
                try
                {
                    wrote_tmp = m_pSocket.send(m_Buffer, m_Head, remain, flags);
                    if (wrote_tmp == 0)
                        return 0;
                }
                catch (SocketException se)
                {
                    // WouldBlock ends the flush with 0; the unsent bytes stay queued from m_Head
                    // for the next call.
                    if (se.SocketErrorCode == SocketError.WouldBlock)
                    {
                        return 0;
                    }
                    else if (se.SocketErrorCode == SocketError.SocketError)
                    {
                        if (wrote_tmp > 0)
                        {
                            m_Head += wrote_tmp;
                        }
                        return -3;
                    }
                    else
                    {
                        return -3;
                    }
                }

                wrote += wrote_tmp;
				remain -= wrote_tmp;
                m_Head += wrote_tmp;
			}
        }
        else if (m_Head > m_Tail)
        {
            // Wrapped data goes out in two runs: from head to the end of the array, then from
            // index 0 up to tail.
            remain = (m_BufferLen - m_Head);
            while (remain > 0)
            {
                try
                {
                    wrote_tmp = m_pSocket.send(m_Buffer, m_Head, remain, flags);
                    if (wrote_tmp == 0)
                        return 0;
                }
                catch (SocketException se)
                {
                    if (se.SocketErrorCode == SocketError.WouldBlock)
                    {
                        return 0;
                    }
                    else if (se.SocketErrorCode == SocketError.SocketError)
                    {
                        if (wrote_tmp > 0)
                        {
                            m_Head += wrote_tmp;
                        }
                        return -4;
                    }
                    else
                    {
                        return -4;
                    }
                }

                wrote += wrote_tmp;
				remain -= wrote_tmp;
                m_Head += wrote_tmp;
            }

            // After the first run head starts again at 0. If the second run stops early, the data
            // is no longer wrapped, and the next Flush takes the head < tail path.
            m_Head = 0;
			remain = m_Tail;
			while(remain > 0)
			{
                try
                {
                    wrote_tmp = m_pSocket.send(m_Buffer, m_Head, remain, flags);
                    if (wrote_tmp == 0)
                        return 0;
                }
                catch (SocketException se)
                {
                    if (se.SocketErrorCode == SocketError.WouldBlock)
                    {
                        return 0;
                    }
                    else if (se.SocketErrorCode == SocketError.SocketError)
                    {
                        if (wrote_tmp > 0)
                        {
                            m_Head += wrote_tmp;
                        }
                        return -5;
                    }
                    else
                    {
                        return -5;
                    }
                }

                wrote += wrote_tmp;
				remain -= wrote_tmp;
                m_Head += wrote_tmp; 
            }
        }

        // Reached only when every queued byte was sent or the queue was empty, so both indexes go
        // back to the start of the array.
        m_Head = m_Tail = 0;

        return (int)wrote;
    }

    //	扩展本系统中的缓冲区的大小
    public bool Resize(int size)
    {
        // Grows as SocketInputStream.Resize does, by at least half the current length; e.g. 8192
        // asked for 1 byte becomes 12288.
        size = UnityEngine.Mathf.Max( size, (int)(m_BufferLen >> 1));

        uint new_size = (uint)(m_BufferLen + size);

        uint len = Length();

        if (size < 0)
        {
            // 如果计算小于0的情况的话，需要判断产生的值是否溢出
            if (new_size < 0 || new_size < len)
            {
                return false;
            }
        }

        byte[] newbuffer = new byte[new_size];

        // Queued bytes move in order to the start of the new array, so head becomes 0 and tail the
        // queued count.
        if (m_Head < m_Tail)
        {
            Buffer.BlockCopy(m_Buffer, (int)m_Head, newbuffer, 0, (int)(m_Tail - m_Head));
        }
        else if (m_Head > m_Tail)
        {
            Buffer.BlockCopy(m_Buffer, (int)m_Head, newbuffer, 0, (int)(m_BufferLen - m_Head));
            Buffer.BlockCopy(m_Buffer, 0, newbuffer, (int)(m_BufferLen - m_Head), (int)m_Tail);
        }

        m_Buffer = newbuffer;
        m_BufferLen = new_size;
        m_Head = 0;
        m_Tail = len;
        return true;
    }

    // 数据缓冲区的容量
    public int Capacity()
    {
        return (int)m_BufferLen;
    }

    // 返回可读数据的长度
    public uint Length()
    {
        uint len;
        // For wrapped data the count is the run from head to the end of the array plus the run
        // before tail.
        if (m_Head < m_Tail)	len = (m_Tail - m_Head);
        else if (m_Head > m_Tail) len = (m_BufferLen - m_Head + m_Tail);
        else len = 0;
        return len;
    }

    //	返回可读数据的长度
    public uint Size() { return Length(); }

    /// <summary>
    /// Returns the live array, which Resize and Initsize replace; GetBuff returns the same array.
    /// </summary>
    public byte[] GetBuffer() { return m_Buffer; }
    public bool IsEmpty() { return m_Head == m_Tail; }	// 缓冲是否空
    /// <summary>
    /// CleanUp discards the queued bytes but keeps the array, while Initsize also resets its size.
    /// </summary>
    public void CleanUp() { m_Head = 0; m_Tail = 0; }	// 清空输出缓冲区

    public uint GetHead()
    {
        return m_Head;
    }

    public uint GetTail()
    {
        return m_Tail;
    }

    public uint GetBuffLen()
    {
        return m_BufferLen;
    }

    public byte[] GetBuff()
    {
        return m_Buffer;
    }
}
