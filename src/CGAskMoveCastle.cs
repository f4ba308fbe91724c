/// <summary>
/// Carries a 64-bit player id and two 32-bit values, the move type and the tile index, under
/// CMSG_ASK_MOVECASTLE. Write emits them in that order as 8, 4 and 4 bytes, and Read consumes them
/// in the same order, so the two methods must change together. The setters fill the fields before
/// Write, and Execute hands the packet to CGAskMoveCastleHandler.
/// </summary>
public class CGAskMoveCastle : Packet
{
    private long playerID;   //玩家号
    private int moveType;   //移动类型
    private int tileIndex;  //地块索引
    public CGAskMoveCastle()
 	{

 	}
    public override bool Read(SocketInputStream iStream)
    {
        iStream.ReadInt64(ref playerID);
        iStream.ReadInt32(ref moveType);
        iStream.ReadInt32(ref tileIndex);
        return (true);
    }

    public override bool Write(SocketOutputStream oStream)
    {
        oStream.WriteInt64(playerID);
        oStream.WriteInt32(moveType);
        oStream.WriteInt32(tileIndex);
        return (true);
    }

    public override uint Execute()
    {
        return CGAskMoveCastleHandler.Execute(this);
    }

    public override ushort GetPacketID()
    {
        return (ushort)PacketDefine.CMsgID.CMSG_ASK_MOVECASTLE;
    }

    public override uint GetPacketSize()
    {
        // 8 bytes for playerID plus 4 each for moveType and tileIndex, 16 in all.
        uint PacketSize = 8 + 4 * 2;
        return PacketSize;
    }

    public void SetPlayerID(long id)
    {
        playerID = id;
    }

    public void SetMoveType(int type)
    {
        moveType = type;
    }

    public void SetTileIndex(int index)
    {
        tileIndex = index;
    }
};
