/// <summary>The life a hero lost in a blood-copy wave.</summary>
public class BLOOD_LOSS_LIFE
{
    /// <summary>
    /// Carries one hero's lost life over the socket as a 16-bit hero id, then a 32-bit amount, in
    /// the same order on read and write.
    /// </summary>
    public short m_HeroID;
    public uint m_LossLife;

    public static uint GetSize()
    {
        // Two bytes for the id plus four for the loss.
        return 6;
    }

    public void Read(SocketInputStream iStream)
    {
        iStream.ReadInt16(ref m_HeroID);
        iStream.ReadUInt32(ref m_LossLife);
    }

    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteInt16(m_HeroID);
        oStream.WriteUInt32(m_LossLife);
    }
}
