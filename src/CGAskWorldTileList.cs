/// <summary>
/// Carries a tile index and a radius, each a 32-bit int, under CMSG_ASK_WORLD_TILE_LIST. Read and
/// Write move them in that order, 8 bytes in all, and Execute passes the packet to
/// CGAskWorldTileListHandler.
/// </summary>
public class CGAskWorldTileList : Packet
{
    private int tileIndex;   //地块索引
    private int tileRadius;   //地块半径
 	public CGAskWorldTileList()
 	{

 	}

	public override bool Read(SocketInputStream iStream)
	{
		iStream.ReadInt32(ref tileIndex);
		iStream.ReadInt32(ref tileRadius);
		return( true );
	}

	public override bool Write(SocketOutputStream oStream)
	{
		oStream.WriteInt32(tileIndex);
		oStream.WriteInt32(tileRadius);
		return( true );
	}

	public override uint Execute()
	{
        return CGAskWorldTileListHandler.Execute(this);
	}

	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_WORLD_TILE_LIST;
	}

	public override uint GetPacketSize()
	{
		return ((uint)(sizeof( int ) + sizeof( int )));
	}

	public void setTileIndex( int index )
	{
		// A negative index is ignored, so the field keeps its previous value, 0 on a new packet.
		// setTileRadius treats a negative radius the same way.
		if( index >= 0 )
		{
			tileIndex = index; 
		}
	}

	public void setTileRadius( int radius )
	{
		if( radius >= 0 )
		{
			tileRadius = radius; 
		}
	}
};
