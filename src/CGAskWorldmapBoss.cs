/// <summary>
/// Sends a request under CMSG_ASK_WORLDMAP_WORLDMAPBOSS with an empty body. Nothing is read or
/// written and the size is 0, so the id alone forms the request, which goes to
/// CGAskWorldmapBosslHandler.
/// </summary>
public class CGAskWorldmapBoss : Packet
{


	public CGAskWorldmapBoss()
	{
	}

	public override bool Read(SocketInputStream iStream)
	{
		return( true );
	}

	public override bool Write(SocketOutputStream oStream)
	{
        
		return( true );
	}

	public override uint Execute()
	{
        return (ushort)CGAskWorldmapBosslHandler.Execute( this );
	}

	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_WORLDMAP_WORLDMAPBOSS;
	}

	public override uint GetPacketSize()
	{
        byte PacketSize = 0;

		return PacketSize;
	}

  
};
