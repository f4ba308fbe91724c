/// <summary>The throne's mine: its tile and the guild holding it.</summary>
public class BRIEF_MINE_INFO
{
    public int m_TileIndex;
    public uint m_GuildID;

    public static int GetSize()
    {
        return 8;
    }

    public void Read(SocketInputStream iStream)
    {
        iStream.ReadInt32(ref m_TileIndex);
        iStream.ReadUInt32(ref m_GuildID);
    }

    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteInt32(m_TileIndex);
        oStream.WriteUInt32(m_GuildID);
    }
}
