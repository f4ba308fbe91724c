/// <summary>
/// Sends a single 32-bit tile index under CMSG_ASK_TILE_INFO. setTileIndex fills it, Read and Write
/// move its 4 bytes, and Execute passes the packet to CGAskTileInfoHandler.
/// </summary>
public class CGAskTileInfo : Packet
{
    private int tileIndex;   //地块索引
 	public CGAskTileInfo()
 	{

 	}

	public override bool Read(SocketInputStream iStream)
	{
		iStream.ReadInt32(ref tileIndex); 
		return( true );
	}

	public override bool Write(SocketOutputStream oStream)
	{
		oStream.WriteInt32(tileIndex);
		return( true );
	}

	public override uint Execute()
	{
        return CGAskTileInfoHandler.Execute(this);
	}

	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_TILE_INFO;
	}

	public override uint GetPacketSize()
	{
		return ((uint)(sizeof( int )));
	}

	/// <summary>
	/// There is no range check here, so any int, negatives included, is stored and sent.
	/// </summary>
	public void setTileIndex( int index )
	{
		tileIndex = index; 
	}
};
