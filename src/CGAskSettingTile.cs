/// <summary>
/// Carries an 8-byte player id, a 4-byte tile index and a 4-byte setting flag under
/// CMSG_ASK_SETTING_TILE. Write and Read use that same field order, so any new field must be added
/// to both methods and to GetPacketSize. The lower-case setters fill the fields before Write, and
/// Execute hands the packet to CGAskSettingTileHandler.
/// </summary>
public class CGAskSettingTile : Packet
{
    private long playerID;   //玩家号
    private int tileIndex;   //地块索引
    /// <summary>
    /// isSetting goes on the wire as a full 32-bit int, so whatever value setSetting stores is sent
    /// as given.
    /// </summary>
    private int isSetting;   //是否设置为营地

    public CGAskSettingTile()
    {

    }

    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref playerID);
        iStream.ReadInt32(ref tileIndex);
        iStream.ReadInt32(ref isSetting);
        return (true);
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(playerID);
        oStream.WriteInt32(tileIndex);
        oStream.WriteInt32(isSetting);
        return (true);
    }

    public override uint Execute()
    {
        return CGAskSettingTileHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_SETTING_TILE;
    }

    public override uint GetPacketSize()
    {
        // 8 + 4 × 2 = 16 bytes.
        uint PacketSize = 8 + 4 * 2;
        return PacketSize;
    }

    public void setPlayerID(long id)
    {
        playerID = id;
    }

    public void setTileIndex(int index)
    {
        tileIndex = index;
    }

    public void setSetting(int setting)
    {
        isSetting = setting;
    }
};
