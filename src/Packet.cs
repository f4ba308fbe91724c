/// <summary>
/// A message of the game protocol. The 12-byte header NetManager writes carries the ID, the sequence
/// and a packed int of the packet index (high byte) and the body length (low 24 bits).
/// </summary>
public abstract class Packet : PacketDefine
{
    public ushort wMsgSeq;
    public uint dwClientTime;
    byte m_Index;

    public abstract bool Read(SocketInputStream iStream);
    public abstract bool Write(SocketOutputStream oStream);
    public abstract uint Execute();
    public abstract ushort GetPacketID();
    public abstract uint GetPacketSize();

    public ushort GetPacketSequence()
    {
        return wMsgSeq;
    }

    public void SetPacketSequence(ushort seq)
    {
        wMsgSeq = seq;
    }

    public byte GetPacketIndex()
    {
        return m_Index;
    }

    public void SetPacketIndex(byte index)
    {
        m_Index = index;
    }

    public static int GET_PACKET_INDEX(int a)
    {
        return (a >> 24) & 0xFF;
    }

    public static int GET_PACKET_LEN(int a)
    {
        return a & 0x00FFFFFF;
    }

    public static void SET_PACKET_INDEX(ref int a, int index)
    {
        a = (a & 0x00FFFFFF) | (index << 24);
    }

    public static void SET_PACKET_LEN(ref int a, int len)
    {
        a = (a & unchecked((int)0xFF000000)) | (len & 0x00FFFFFF);
    }
}
