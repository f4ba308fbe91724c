/// <summary>
/// Describes one leaderboard row, with tile counts and guild short name, and serializes it as a
/// fixed-layout record. CleanUp allocates both name buffers with one spare byte each. Read fills
/// them and then zero-terminates them, and Write sends only the fixed lengths without the
/// terminator. GetSize must stay in step with the field order that Read and Write share.
/// </summary>
public class TOP_RANK_INFO
{
    public int rank;
    public long guid;
    public byte[] name;
    public uint IconID;
    public uint IconCase;
    public int level;
    public int param;
    public int param2;
    // 添加方块积分 start
    public byte m_GoldTile;
    public byte m_PotionTile;
    public byte m_DiamondTile;
    // 添加公会信息 start
    public int m_Guild;  
    public byte[] m_BriefName;  
    
    // 添加公会信息 end
    // 添加方块积分 end
    public TOP_RANK_INFO()
    {
        // Running CleanUp here means both name buffers exist before Read writes into them.
        CleanUp();
    }

    public void CleanUp()
    {
        name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
        m_BriefName = new byte[UserDefine.UNION_BRIEF_LEN+1];  
    }

    public void Read(SocketInputStream iStream)
    {
        iStream.ReadInt32(ref rank);
        iStream.ReadInt64(ref guid);
        iStream.Read(name, UserDefine.ROLE_NAME_MAX_LEN);
        // The buffer is one byte longer than the bytes read, so this slot ends the name with a
        // zero.
        name[UserDefine.ROLE_NAME_MAX_LEN] = 0;
        iStream.ReadUInt32(ref IconID);
        iStream.ReadUInt32(ref IconCase);
        iStream.ReadInt32(ref level);
        iStream.ReadInt32(ref param);
        iStream.ReadInt32(ref param2);
        

        // The three tile bytes come between param2 and the guild fields, the same order Write
        // uses.
        iStream.ReadUInt8(ref (this.m_GoldTile));
        iStream.ReadUInt8(ref (this.m_PotionTile));
        iStream.ReadUInt8(ref (this.m_DiamondTile));
        iStream.ReadInt32(ref m_Guild);
        iStream.Read(m_BriefName, UserDefine.UNION_BRIEF_LEN);
        // Same pattern as the role name: one spare byte holds the terminator.
        m_BriefName[UserDefine.UNION_BRIEF_LEN] = 0;
    }

    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteInt32(rank);
        oStream.WriteInt64(guid);
        oStream.Write(name, UserDefine.ROLE_NAME_MAX_LEN);
        oStream.WriteUInt32(IconID);
        oStream.WriteUInt32(IconCase);
        oStream.WriteInt32(level);
        oStream.WriteInt32(param);
        oStream.WriteInt32(param2);

        oStream.WriteUInt8((this.m_GoldTile));
        oStream.WriteUInt8((this.m_PotionTile));
        oStream.WriteUInt8((this.m_DiamondTile));
        oStream.WriteInt32(m_Guild);
        // Only the fixed brief-name length is sent, so the terminator added by Read never goes on
        // the wire.
        oStream.Write(m_BriefName, UserDefine.UNION_BRIEF_LEN);
    }

    public static uint GetSize()
    {
        // Matches Write: rank 4, guid 8, the name, five four-byte fields (IconID, IconCase, level,
        // param, param2), three tile bytes, guild 4, then the brief name. The terminator bytes are
        // not counted.
        return (uint)(4 + 8 + UserDefine.ROLE_NAME_MAX_LEN + 4 + 4 + 4 + 4 + 4 + 3 + 4 + UserDefine.UNION_BRIEF_LEN);
    }
}
/// <summary>
/// Charge ranking entry holding guid, fixed-length name and charged diamond count, read and written
/// in that order, with the same spare terminator byte on the name.
/// </summary>
public class CHARGE_TOPRANK_INFO
{
    public long guid;
    public byte[] name;
    public uint chargeDiamond;
    public CHARGE_TOPRANK_INFO()
    {
        CleanUp();
    }

    public void CleanUp()
    {
        name = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
    }

    public void Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref guid);
        iStream.Read(name, UserDefine.ROLE_NAME_MAX_LEN);
        name[UserDefine.ROLE_NAME_MAX_LEN] = 0;
        iStream.ReadUInt32(ref chargeDiamond);
    }

    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(guid);
        oStream.Write(name, UserDefine.ROLE_NAME_MAX_LEN);
        oStream.WriteUInt32(chargeDiamond);
    }

    public static uint GetSize()
    {
        // Eight for guid, the name length, and four for chargeDiamond.
        return (uint)(8 + UserDefine.ROLE_NAME_MAX_LEN + 4);
    }

}
