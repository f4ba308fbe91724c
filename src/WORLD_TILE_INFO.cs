/// <summary>A world-map tile as the server describes it: index, owner and his guild, mission (monster, activity, tower), castle flag and up to three defending heroes.</summary>
public class WORLD_TILE_INFO
{
    public const int MAX_DEFEND_HERO_NUM = 3;

    public int m_TileIndex;
    public long m_PlayerID;
    public uint m_GuildID;
    public int m_MissionID;
    public byte m_IsCastle;
    /// <summary>
    /// This is read and written as sent, but the loops do not use it.
    /// </summary>
    public byte m_HeroNum;
    public HERO_BRIEF_INFO[] m_Heroes = new HERO_BRIEF_INFO[MAX_DEFEND_HERO_NUM];

    public static uint GetSize()
    {
        // The fixed fields take 4 + 8 + 4 + 4 + 1 + 1 = 22 bytes, followed by three briefs.
        return (uint)(4 + 8 + 4 + 4 + 1 + 1 + HERO_BRIEF_INFO.GetSize() * MAX_DEFEND_HERO_NUM);
    }

    public void Read(SocketInputStream iStream)
    {
        iStream.ReadInt32(ref m_TileIndex);
        iStream.ReadInt64(ref m_PlayerID);
        iStream.ReadUInt32(ref m_GuildID);
        iStream.ReadInt32(ref m_MissionID);
        iStream.ReadUInt8(ref m_IsCastle);
        iStream.ReadUInt8(ref m_HeroNum);
        // All three slots are read whatever m_HeroNum says.
        for (int i = 0; i < MAX_DEFEND_HERO_NUM; i++)
        {
            m_Heroes[i].Read(iStream);
        }
    }

    /// <summary>
    /// This mirrors Read's field order, including all three hero slots.
    /// </summary>
    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteInt32(m_TileIndex);
        oStream.WriteInt64(m_PlayerID);
        oStream.WriteUInt32(m_GuildID);
        oStream.WriteInt32(m_MissionID);
        oStream.WriteUInt8(m_IsCastle);
        oStream.WriteUInt8(m_HeroNum);
        for (int i = 0; i < MAX_DEFEND_HERO_NUM; i++)
        {
            m_Heroes[i].Write(oStream);
        }
    }
}
