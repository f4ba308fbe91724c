/// <summary>Body of a relation request (friend / blacklist action on a player).</summary>
public class CG_RELATION
{
    public byte m_Type;
    public long m_TargetGuid;

    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteUInt8(m_Type);
        oStream.WriteInt64(m_TargetGuid);
    }

    public void Read(SocketInputStream iStream)
    {
        iStream.ReadUInt8(ref m_Type);
        iStream.ReadInt64(ref m_TargetGuid);
    }

    public uint GetSize()
    {
        return 1 + 8;
    }

    public static uint GetMaxSize()
    {
        return 1 + 8;
    }
}
