/// <summary>
/// Holds one boss ranking entry and moves it to and from a socket stream as a fixed-layout record.
/// Read and Write handle the fields in the same order, with the name as exactly 48 raw bytes, and
/// GetSize returns the byte count of that layout.
/// </summary>
public class BOSS_RANK_INFO
{
    public int rank;
    public byte type;
    public long guid;
    public byte[] name;
    public byte level;
    public uint iconID;
    public uint totalDamage;
    public uint totalPrevDamage;
    public uint totalPower;

    public BOSS_RANK_INFO()
    {
        CleanUp();
    }

    public void CleanUp()
    {
        // The buffer is one byte longer than the 48 bytes sent, leaving room for a terminating
        // zero after the name.
        name = new byte[48 + 1];
    }

    public void Read(SocketInputStream iStream)
    {
        iStream.ReadInt32(ref rank);
        iStream.ReadUInt8(ref type);
        iStream.ReadInt64(ref guid);
        iStream.Read(name, 48);
        name[UserDefine.ROLE_NAME_MAX_LEN] = 0;
        iStream.ReadUInt8(ref level);
        iStream.ReadUInt32(ref iconID);
        iStream.ReadUInt32(ref totalDamage);
        iStream.ReadUInt32(ref totalPrevDamage);
        iStream.ReadUInt32(ref totalPower);
    }

    public void Write(SocketOutputStream oStream)
    {
        oStream.WriteInt32(rank);
        oStream.WriteUInt8(type);
        oStream.WriteInt64(guid);
        oStream.Write(name, 48);
        oStream.WriteUInt8(level);
        oStream.WriteUInt32(iconID);
        oStream.WriteUInt32(totalDamage);
        oStream.WriteUInt32(totalPrevDamage);
        oStream.WriteUInt32(totalPower);
    }

    public static uint GetSize()
    {
        // Rank 4, type 1, guid 8, name 48, level 1, and four bytes for each of the four uint
        // fields, 78 bytes in all.
        return (uint)(4 + 1 + 8 + 48 + 1 + 4 * 4);
    }
}
