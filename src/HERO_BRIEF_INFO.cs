/// <summary>A hero as other players see it: id, level, stars and grade, one byte each.</summary>
public struct HERO_BRIEF_INFO
{
    /// <summary>
    /// Five bytes go over the socket per hero, one per field; Read and Write walk the fields in the
    /// same order, which GetSize's 5 counts.
    /// </summary>
    public byte m_HeroID;
    public byte m_Level;
    public byte m_Star;
    public byte m_StepStar;
    public byte m_Grade;

    public static uint GetSize()
    {
        return 5;
    }

    /// <summary>
    /// The order must match Write's; moving one line would shift every later field.
    /// </summary>
    public void Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_HeroID);
        iStream.ReadUInt8(ref m_Level);
        iStream.ReadUInt8(ref m_Star);
        iStream.ReadUInt8(ref m_StepStar);
        iStream.ReadUInt8(ref m_Grade);
    }

    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_HeroID);
        oStream.WriteUInt8(m_Level);
        oStream.WriteUInt8(m_Star);
        oStream.WriteUInt8(m_StepStar);
        oStream.WriteUInt8(m_Grade);
    }
}
