/// <summary>
/// Carries a request under CMSG_BLOOD_COPY_ACTION: four header bytes (type, difficulty, wave,
/// count) followed by m_HeroCount BLOOD_LOSS_LIFE records. Write and Read both use m_HeroCount to
/// decide how many records follow, so the count byte must come before them. SetLostLife adds the
/// records one at a time and raises the count with each.
/// </summary>
public class CGBloodCopyAction : Packet
{
    private byte m_AskType;                                  // 请求类型 BloodCopyDefine.CMSG_BLOOD_ASK_DEFINE                         
    private byte m_AskDiffculty;
    private byte m_AskWave;
    private byte m_HeroCount;
    /// <summary>
    /// The array has 255 slots, the highest value a byte count can hold, and only the first
    /// m_HeroCount slots are sent.
    /// </summary>
    private BLOOD_LOSS_LIFE[] m_LostLife = new BLOOD_LOSS_LIFE[255];
    


    public CGBloodCopyAction()
    {
    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_AskType);
        iStream.ReadUInt8(ref m_AskDiffculty);                  // 难度
        iStream.ReadUInt8(ref m_AskWave);                       // 波数
        iStream.ReadUInt8(ref m_HeroCount);
        // The record count comes from the stream itself, so this loop reads exactly as many
        // records as the sender wrote.
        for (byte i = 0; i < m_HeroCount; i++)
        {
            m_LostLife[i].Read(iStream);
        }
        return true;
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_AskType);
        oStream.WriteUInt8(m_AskDiffculty);
        oStream.WriteUInt8(m_AskWave);
        oStream.WriteUInt8(m_HeroCount);
        for (byte i = 0; i < m_HeroCount; i++)
        {
            m_LostLife[i].Write(oStream);
        }
        return true;
    }

    public override uint Execute()
    {
        return (ushort)CGBloodCopyActionHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_BLOOD_COPY_ACTION;
    }

    public override uint GetPacketSize()
    {
        // The size grows with the count: 4 header bytes plus GetSize() per record. For example, 3
        // records of 6 bytes give 4 + 18 = 22.
        uint PacketSize = sizeof(byte) + sizeof(byte) + sizeof(byte) + sizeof(byte) + BLOOD_LOSS_LIFE.GetSize() * m_HeroCount;

        return PacketSize;
    }


    public void SetAskType(byte type)
    {
        m_AskType = type;
    }

    public byte GetAskType()
    {
        return m_AskType;
    }

    public void SetDiffculty(byte type)
    {
        m_AskDiffculty = type;
    }

    public byte GetDiffculty()
    {
        return m_AskDiffculty;
    }

    public void SetAskWave(byte wave)
    {
        m_AskWave = wave;
    }

    public byte GetAskWave()
    {
        return m_AskWave;
    }

    public void SetLostLife(BLOOD_LOSS_LIFE data)
    {
        // Each call writes at the current count and then increments it, so successive calls fill
        // slots 0, 1, 2 in order.
        m_LostLife[m_HeroCount] = data;
        m_HeroCount++;

    }
};
