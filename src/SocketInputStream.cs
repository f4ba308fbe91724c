/*
 * Keeps bytes received from a CSocket in a growable circular array so that packets can be parsed
 * from it. Fill appends whatever the socket has ready at m_Tail. When the array needs more room,
 * Fill grows it through Resize, or discards everything through Initsize once the limit would be
 * passed. Find, Peek, Skip, ReadPacket and the typed Read methods consume bytes from m_Head. The
 * bytes from m_Head up to m_Tail, wrapping at m_BufferLen, are the unread data, and head equal to
 * tail means empty. Reads see new bytes only after Fill has run, and they never wait: a shortfall
 * shows up only in their return value.
 */
using System;
using System.Linq;
using System.Net.Sockets;

// this stream is used to receive network data from a network connection which is non-blocking mode.
public class SocketInputStream
{
    /// <summary>
    /// Starting size of m_Buffer when the constructor gets no size; Initsize always returns to this
    /// size.
    /// </summary>
    const int DEFAULTSOCKETINPUTBUFFERSIZE = 65536;
    /// <summary>
    /// Default m_MaxBufferLen; once Fill would need more room than this, it discards everything and
    /// returns an error instead.
    /// </summary>
    const int DISCONNECTSOCKETINPUTSIZE = 98304;
    public CSocket m_pSocket;		// 本stream所使用的socket
    byte[] m_Buffer; // network data buffer
    uint m_BufferLen;	// length of buffer in bytes
    uint m_MaxBufferLen; // 极限长度，如果超过此长度，缓冲区将清空
    /// <summary>
    /// Fill always leaves one byte free, so a full buffer never ends up with head equal to tail,
    /// which would read as empty.
    /// </summary>
    uint m_Head;		// the first byte readable in buffer.(inclusive-end)
    uint m_Tail;		// the first byte not readable in buffer.(exclusive-end)

    /// <summary>
    /// Allocates the whole buffer at once; with the defaults it starts at 65536 bytes and can grow
    /// exactly once, to 98304.
    /// </summary>
    public SocketInputStream(CSocket sock, uint BufferSize = DEFAULTSOCKETINPUTBUFFERSIZE, uint MaxBufferSize = DISCONNECTSOCKETINPUTSIZE)
    {
        m_pSocket = sock;
        m_BufferLen = BufferSize;
        m_MaxBufferLen = MaxBufferSize;
        m_Head = 0;
        m_Tail = 0;

        m_Buffer = new byte[m_BufferLen];
    }

    // return available data length in buffer
    public uint Length() 
    {
        // For wrapped data the count is the run from m_Head to the end plus the run before m_Tail;
        // e.g. length 16, head 14, tail 3 gives 2 + 3 = 5.
        if( m_Head < m_Tail )	return ( m_Tail - m_Head );
        else if( m_Head > m_Tail ) return ( m_BufferLen - m_Head + m_Tail );
        else return 0;
    }

    //  从缓冲中读取数据copy到buf中(不copy丢弃的字节),返回copy的字节数
    //  如果len大于缓冲中的字节数,函数返回0,并且缓冲中的数据也不会被读
    public uint Read(byte[] buf, uint len)
    {
        // All or nothing: asking for zero bytes, or for more than is buffered, consumes nothing
        // and returns 0, so 0 means "not enough data yet".
        if (len == 0)	return 0;
        if (len > Length())	return 0;

        if( m_Head < m_Tail ) 
        {
            try
            {
                Buffer.BlockCopy(m_Buffer, (int)m_Head, buf, 0, (int)len);
            }
            catch (ArgumentNullException)
            {
                int n = 0;
                n++;
            }
        }
        else
        {
            // Wrapped case: copy up to the end of the array first, then carry on from index 0;
            // e.g. length 16, head 14, len 4 copies 2 bytes from 14 and 2 from 0.
            uint len_to_end = (m_BufferLen - m_Head);

            if( len <= len_to_end )	Buffer.BlockCopy(m_Buffer, (int)m_Head, buf, 0, (int)len);
            else
            {
                Buffer.BlockCopy( m_Buffer, (int)m_Head, buf, 0, (int)len_to_end );
                Buffer.BlockCopy( m_Buffer, 0, buf, (int)len_to_end, (int)(len - len_to_end) );
            }
        }

        // The modulo wraps head back to the start of the array; the example above leaves head at
        // 18 % 16 = 2.
        m_Head = (m_Head + len) % m_BufferLen;		// 更新head指针

        return len;
    }

    //  从缓冲中读取一个uint8 到dest中,返回copy的字节数(正常情况下为1)
    public uint ReadUInt8(ref byte dest)
    {
        // The byte is decoded from a fresh zeroed array, so when no byte is buffered dest is set
        // to 0 (not left unchanged) and 0 is returned.
        byte[] rport = new byte[1];
        uint bytesRead = Read(rport, 1);
        dest = rport[0];
        return bytesRead;
    }

    //	从缓冲中读取一个int8 到dest中,返回copy的字节数(正常情况下为1)
    public uint ReadInt8(ref sbyte dest)
    {
        byte data = (byte)0;
        uint bytesRead = ReadUInt8(ref data);
        dest = (sbyte)data;
        return bytesRead;
    }

    //	从缓冲中读取一个uint16 到dest中,返回copy的字节数(正常情况下为2)
    public uint ReadUInt16(ref ushort dest)
    {
        // Reads the signed value and keeps its bits, so the bytes for -1 give 65535.
        short data = (short)0;
        uint bytesRead = ReadInt16(ref data);
        dest = (ushort)data;
        return bytesRead;
    }

    //	从缓冲中读取一个int16 到dest中,返回copy的字节数(正常情况下为2)
    public uint ReadInt16(ref short dest)
    {
        // BitConverter decodes in the host byte order. If only one byte is buffered, Read copies
        // nothing, dest becomes 0 and the return value is 0.
        byte[] rport = new byte[2];
        uint bytesRead = Read(rport, 2);
        dest = BitConverter.ToInt16(rport, 0);
        return bytesRead;
    }

    //	从缓冲中读取一个uint32 到dest中,返回copy的字节数(正常情况下为4)
    public uint ReadUInt32(ref uint dest)
    {
        // Keeps the bits of the signed result, so -1 becomes 4294967295.
        int data = 0;
        uint bytesRead = ReadInt32(ref data);
        dest = (uint)data;
        return bytesRead;
    }

    //	从缓冲中读取一个int32 到dest中,返回copy的字节数(正常情况下为4)
    public uint ReadInt32(ref int dest)
    {
        // Needs all 4 bytes in the buffer; otherwise nothing is consumed and dest is 0.
        byte[] rport = new byte[4];
        uint bytesRead = Read(rport, 4);
        dest = BitConverter.ToInt32(rport, 0);
        return bytesRead;
    }

    //	从缓冲中读取一个uint64 到dest中,返回copy的字节数(正常情况下为8)
    public uint ReadUInt64(ref ulong dest)
    {
        // Keeps the bits of the signed result, as the narrower unsigned readers do.
        long data = (long)0;
        uint bytesRead = ReadInt64(ref data);
        dest = (ulong)data;
        return bytesRead;
    }

    //	从缓冲中读取一个int64 到dest中,返回copy的字节数(正常情况下为8)
    public uint ReadInt64(ref long dest)
    {
        // Needs all 8 bytes in the buffer; otherwise nothing is consumed, dest is 0 and the return
        // value is 0.
        byte[] tm = new byte[8];
        uint bytesRead = Read(tm, 8);
        dest = BitConverter.ToInt64(tm, 0);
        return bytesRead;
    }

	//	从缓冲中读取一个Packet 到 pPacket 并Eraser包内容。返回是否成功
    public bool ReadPacket(Packet pPacket)
    {
		// Drops a fixed 12 bytes at head before the packet body. If fewer are buffered it fails
		// without touching the packet; once dropped, those bytes stay consumed even if the
		// packet's own Read then fails.
		bool IsEraserHeadOK = Skip(12);
		if (!IsEraserHeadOK) return false;
        // The packet pulls its fields through the Read methods above, so a body that is only
        // partly buffered gives it zeros.
        return pPacket.Read(this);
    }


    //  peek这个stream,将缓冲中的数据copy到buf中(不copy丢弃的字节),返回是否成功
    //  如果len大于缓冲中的字节数,函数返回false,并且缓冲中的数据也不会被读
    public bool Peek(byte[] buf, uint len)
    {
        // Same checks and copy as Read, but m_Head does not move, so the same bytes can be read
        // again afterwards.
        if (len == 0)	return false;
        if (len > Length())	return false;

        if( m_Head < m_Tail ) 
        {
            Buffer.BlockCopy( m_Buffer, (int)m_Head, buf, 0, (int)len ); 
        }
        else
        {
            uint len_to_end = (m_BufferLen - m_Head);
            if( len <= len_to_end )	Buffer.BlockCopy( m_Buffer, (int)m_Head, buf, 0, (int)len );
            else
            {
                Buffer.BlockCopy( m_Buffer, (int)m_Head, buf, 0, (int)len_to_end );
                Buffer.BlockCopy( m_Buffer, 0, buf, (int)len_to_end, (int)(len - len_to_end) );
            }
        }

        return true;
    }

    //  该函数放回值为是否找到包的头
    //  如果没有找到包的头，head移动到缓存的末尾
    //	如果找到包的头，head正好指向包头在缓冲区的起点
    public bool Find(byte[] buf)
    {
        bool bfind = false;
        // Scans one byte at a time and needs more than PACK_COMPART_SIZE bytes buffered, so a
        // separator with nothing after it yet is left in place for a later call after Fill; buf
        // must hold PACK_COMPART_SIZE bytes.
        while (Length() > (uint)BaseType.PACK_COMPART_SIZE)
        {
            if (m_Head < m_Tail)
            {
                Buffer.BlockCopy(m_Buffer, (int)m_Head, buf, 0, BaseType.PACK_COMPART_SIZE);
            }
            else
            {
                // The window to compare may run past the end of the array; then it is copied in
                // two parts, the second from index 0.
                uint tm = (m_BufferLen - m_Head);
                if (BaseType.PACK_COMPART_SIZE <= tm)
                {
                    Buffer.BlockCopy(m_Buffer, (int)m_Head, buf, 0, BaseType.PACK_COMPART_SIZE);
                }
                else
                {
                    Buffer.BlockCopy(m_Buffer, (int)m_Head, buf, 0, (int)tm);
                    Buffer.BlockCopy(m_Buffer, 0, buf, (int)tm, (int)(BaseType.PACK_COMPART_SIZE - tm));
                }
            }

            bool match = false;
            // Only the first three bytes of the window are compared with PACK_COMPART.
            if (buf[0] == BaseType.PACK_COMPART[0] && buf[1] == BaseType.PACK_COMPART[1] && buf[2] == BaseType.PACK_COMPART[2])
            {
                match = true;
            }

            if (!match)
            {
                // No match: drop one byte and wrap head, so bytes before the separator are thrown
                // away.
                m_Head++;
                if (m_Head >= m_BufferLen)
                {
                    m_Head -= m_BufferLen;
                }
            }
            else
            {
                bfind = true;
                break;
            }
        }

        if (!bfind)
        {
            return false;
        }

        // On a match head moves past the whole separator, so the next read starts at the bytes
        // after it.
        m_Head += (uint)BaseType.PACK_COMPART_SIZE;
        if(m_Head >= m_BufferLen)
        {
            m_Head -= m_BufferLen;
        }

        return true;
    }

    //  从缓冲中丢弃数据,返回是否成功
    //  如果len大于缓冲中的字节数,函数不会丢弃数据
    public bool Skip(uint len)
    {
        // Same all-or-nothing rule as Read: a zero or too-large length leaves head unchanged and
        // returns false.
        if (len == 0)	return false;
        if( len > Length() ) return false;

        m_Head = (m_Head + len) % m_BufferLen;
        return true;
    }

    //  从缓冲中反丢弃数据,返回是否成功
    //  如果len大于缓冲中的字节数,函数不会丢弃数据
    public bool RevSkip(uint len)
    {
        if (len == 0)	return false;
        if (len > Length())	return false;

        // If head is below len, the unsigned subtraction wraps past zero and the next line adds
        // m_BufferLen back; e.g. length 16, head 2, len 4 ends with head at 14.
        m_Head -= len;
        if (m_Head >= m_BufferLen)	m_Head += m_BufferLen;
        return true;
    }

    /// <summary>
    /// Drops all buffered data and goes back to the default size, not to a size given to the
    /// constructor; Fill calls this when growth would pass m_MaxBufferLen.
    /// </summary>
    public void Initsize()
    {
        m_Head = 0;
        m_Tail = 0;
        m_Buffer = new byte[DEFAULTSOCKETINPUTBUFFERSIZE];
        m_BufferLen = DEFAULTSOCKETINPUTBUFFERSIZE;
    }

    // 从网络连接<socket>读取数据到<Buffer>
    // 值为-2，强制中断连接（接收时）
    // 值为-4，强制中断连接（接收超出缓冲队列限制时）
    // 值为-5，强制中断连接（接收时）
    // 值为-6，强制中断连接（接收时）
    // 值为-7，强制中断连接（接收时）
    // 值为-8，强制中断连接（接收时）
    // 值为-9，强制中断连接（接收时）
    // 值为-10，强制中断连接（接收时）
    // 值为-11，强制中断连接（接收超出缓冲队列限制时）
    // 值为-12，强制中断连接（接收时）
    // 值为-13，强制中断连接（接收时）
    // 值为-14，强制中断连接（接收时）
    // 值为-15，强制中断连接（接收时）
    // 值为-16，强制中断连接（接收超出缓冲队列限制时）
    // 值为-17，强制中断连接（接收时）
    // 值为-18，强制中断连接（接收时）
    // 如果从网络上读到至少一个的数据放在返回值里，如果不出错则放回0（无数据可读将会发生）
    // 返回小于0的值发生错误
    public int Fill()
    {
        // The result adds up over as many as three receive steps. Bytes already appended stay in
        // the buffer even when a later step returns 0 or an error code.
        uint readed = 0;			// 接收到的数据量
        uint readed_tmp = 0;		// 临时接收到的数据量
        uint len_left = 0;			// fill缓冲尚未填充的部分的长度

        // There are three layouts: head at 0 (one free run after tail), head past 0 with data not
        // wrapped (free space after tail and again before head), and wrapped data (a free gap from
        // tail to head).
        if (m_Head <= m_Tail)
        {
            if (m_Head == 0)
            {
                readed_tmp = 0;

                // One byte is held back; e.g. length 16, tail 5 allows 10 bytes.
                len_left = (m_BufferLen - m_Tail - 1);
                if (len_left != 0)
                {
                    try
                    {
                        readed_tmp = m_pSocket.receive(m_Buffer, m_Tail, len_left);
                        if (readed_tmp == 0)
                        {
                            return -2;
                        }
                    }
                    catch( SocketException se )
                    {
                        // WouldBlock means nothing is ready and returns 0. Any socket error code
                        // other than WouldBlock and SocketError is caught without a return, and
                        // that step counts as zero bytes.
                        if (se.SocketErrorCode == SocketError.WouldBlock)// 非阻塞模式下操作不能立即完成
                        {
                            return 0;
                        }
                        else if (se.SocketErrorCode == SocketError.SocketError)
                        {
                            return -2;
                        }
                    }
                    // Head is 0 here, so tail stays at or below m_BufferLen - 1 and needs no wrap.
                    m_Tail += readed_tmp;
                    readed += readed_tmp;
                }

                // Only when the free run was filled completely does the code ask for more pending
                // bytes, since the socket may hold more than fitted.
                if( readed_tmp == len_left )
                {
                    uint nBytePending = m_pSocket.available();
                    if (nBytePending > 0)
                    {
                        // With the defaults, a 65536 buffer and 100 pending bytes pass (65637 is
                        // not above 98304), and Resize grows the buffer to 98304. At 98304 any
                        // pending byte fails this check, so Initsize discards everything and -4 is
                        // returned.
                        if (m_BufferLen + nBytePending + 1 > m_MaxBufferLen)
                        {
                            Initsize();
                            return -4;
                        }
                        else
                        {
                            // Resize grows the buffer by at least half its current length and
                            // moves the data to index 0, so m_Tail is now the write position and
                            // has room for nBytePending bytes.
                            if (!Resize((int)nBytePending + 1))	return 0;
                        }

                        readed_tmp = 0;
                        try
                        {
                            // Receives at most the count that available reported, into the space
                            // Resize has just made.
                            readed_tmp = m_pSocket.receive(m_Buffer, m_Tail, nBytePending);
                            if (readed_tmp == 0)
                            {
                                return -6;
                            }
                        }
                        catch( SocketException se )
                        {
                            if (se.SocketErrorCode == SocketError.WouldBlock)// 非阻塞模式下操作不能立即完成
                            {
                                return 0;
                            }
                            else if (se.SocketErrorCode == SocketError.SocketError)
                            {
                                return -5;
                            }
                        }

                        m_Tail += readed_tmp;
                        readed += readed_tmp;
                    }
                }	// if( readed_tmp == len_left )
            }
            else
            {
                // Head is past 0, so the run after tail may be filled right up to the end of the
                // array; the byte kept free is then the one before head.
                len_left = (m_BufferLen - m_Tail);

                try
                {
                    readed_tmp = m_pSocket.receive(m_Buffer, m_Tail, len_left);
                    if (readed_tmp == 0)
                    {
                        return -8;
                    }
                }
                catch( SocketException se )
                {
                    if (se.SocketErrorCode == SocketError.WouldBlock)// 非阻塞模式下操作不能立即完成
                    {
                        return 0;
                    }
                    else if (se.SocketErrorCode == SocketError.SocketError)
                    {
                        return -7;
                    }
                }

                // Tail wraps to 0 when that run was filled exactly; e.g. length 16, tail 10 and 6
                // bytes read give tail 0.
                m_Tail = ( m_Tail + readed_tmp ) % m_BufferLen;
                readed += readed_tmp;

                if (readed_tmp == len_left)
                {
                    readed_tmp = 0;

                    // Next, fill from index 0 up to one byte short of head. With head 1 this is 0
                    // and the receive is skipped, but the pending check below still runs because 0
                    // equals 0.
                    len_left = (m_Head - 1);
                    if (len_left != 0)
                    {
                        try
                        {
                            readed_tmp = m_pSocket.receive(m_Buffer, 0, len_left);
                            if (readed_tmp == 0)
                            {
                                return -10;
                            }
                        }
                        catch( SocketException se )
                        {
                            if (se.SocketErrorCode == SocketError.WouldBlock)// 非阻塞模式下操作不能立即完成
                            {
                                return 0;
                            }
                            else if (se.SocketErrorCode == SocketError.SocketError)
                            {
                                return -9;
                            }
                        }

                        m_Tail += readed_tmp;
                        readed += readed_tmp;
                    }

                    // The buffer is full again: same growth check as in the head-at-0 case, but
                    // reporting -11 instead of -4.
                    if (readed_tmp == len_left)
                    {
                        uint nBytePending = m_pSocket.available();
                        if (nBytePending > 0)
                        {
                            if (m_BufferLen + nBytePending + 1 > m_MaxBufferLen)
                            {
                                Initsize();
                                return -11;
                            }
                            else
                            {
                                if (!Resize((int)nBytePending + 1))	return 0;
                            }

                            readed_tmp = 0;
                            try
                            {
                                readed_tmp = m_pSocket.receive(m_Buffer, m_Tail, nBytePending);
                                if (readed_tmp == 0)
                                {
                                    return -13;
                                }
                            }
                            catch( SocketException se )
                            {
                                if (se.SocketErrorCode == SocketError.WouldBlock)// 非阻塞模式下操作不能立即完成
                                {
                                    return 0;
                                }
                                else if (se.SocketErrorCode == SocketError.SocketError)
                                {
                                    return -12;
                                }
                            }

                            m_Tail += readed_tmp;
                            readed += readed_tmp;
                        }
                    }
                }
            }
        }
        else 
        {
            readed_tmp = 0;

            // Wrapped data: the free gap runs from tail to head, less the byte held back; e.g.
            // head 9, tail 4 gives 4 bytes.
            len_left = (m_Head - m_Tail - 1);
            if(len_left != 0)
            {
                try
                {
                    readed_tmp = m_pSocket.receive(m_Buffer, m_Tail, len_left);
                    if (readed_tmp == 0)
                    {
                        return -15;
                    }
                }
                catch( SocketException se )
                {
                    if (se.SocketErrorCode == SocketError.WouldBlock)// 非阻塞模式下操作不能立即完成
                    {
                        return 0;
                    }
                    else if (se.SocketErrorCode == SocketError.SocketError)
                    {
                        return -14;
                    }
                }

                // In this layout tail stays below head, so no wrap is needed.
                m_Tail += readed_tmp;
                readed += readed_tmp;
            }

            // A completely filled (or empty) gap leads to the same pending-byte growth, with -16
            // returned on overflow.
            if( readed_tmp == len_left )
            {
                uint nBytePending = m_pSocket.available();
                if( nBytePending > 0 )
                {
                    if (m_BufferLen + nBytePending + 1 > m_MaxBufferLen)
                    {
                        Initsize();
                        return -16;
                    }
                    else
                    {
                        if (!Resize((int)nBytePending + 1))	return 0;
                    }

                    readed_tmp = 0;
                    try
                    {
                        readed_tmp = m_pSocket.receive(m_Buffer, m_Tail, nBytePending);
                        if (readed_tmp == 0)
                        {
                            return -18;
                        }
                    }
                    catch( SocketException se )
                    {
                        if (se.SocketErrorCode == SocketError.WouldBlock)// 非阻塞模式下操作不能立即完成
                        {
                            return 0;
                        }
                        else if (se.SocketErrorCode == SocketError.SocketError)
                        {
                            return -17;
                        }
                    }

                    m_Tail += readed_tmp;
                    readed += readed_tmp;
                }
            }
        }

		// A positive total of bytes received, or 0 when nothing was ready.
		return (int)readed;
	}

    // 扩展本系统中的缓冲区的大小
    public bool Resize(int size)
    {
        // The buffer grows by at least half its current length: a 65536 buffer asked for 101 bytes
        // grows by 32768, to 98304.
        size = UnityEngine.Mathf.Max(size, (int)(m_BufferLen >> 1));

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

        // Unread bytes are copied in order to the start of the new array, joining the two runs of
        // wrapped data.
        if( m_Head < m_Tail )
        {
            Buffer.BlockCopy( m_Buffer, (int)m_Head, newbuffer, 0, (int)(m_Tail - m_Head) );
        }
        else if( m_Head > m_Tail )
        {
            Buffer.BlockCopy( m_Buffer, (int)m_Head, newbuffer, 0, (int)(m_BufferLen - m_Head) );
            Buffer.BlockCopy( m_Buffer, 0, newbuffer, (int)(m_BufferLen - m_Head), (int)m_Tail );
        }

        m_Buffer = newbuffer;
        m_BufferLen = new_size;
        // Afterwards head is 0 and tail equals the unread count, so the data is no longer wrapped.
        m_Head = 0;
        m_Tail = len;

        return true;
    }

    //  数据缓冲区的容量
    public uint Capacity()
    {
        // Length of the allocated array, not the unread count that Size returns.
        return m_BufferLen;
    }

    //  返回可读数据的长度
    public uint Size()
    {
        return Length();
    }

    //  缓冲是否空
    public bool IsEmpty()
    {
        // True only when nothing is unread, because Fill never fills the last free byte.
        return m_Head == m_Tail;
    }

    //  清空数据区
    public void CleanUp() 
    { 
        // Forgets all unread bytes but keeps the current array and its size, unlike Initsize.
        m_Head = 0; 
        m_Tail = 0; 
    }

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

    /// <summary>
    /// Returns the live array, not a copy. Resize and Initsize replace it, so a reference held from
    /// earlier then points at the old array.
    /// </summary>
    public byte[] GetBuff()
    {
        return m_Buffer;
    }
}
