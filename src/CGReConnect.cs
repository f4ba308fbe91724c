/*
 * A request with an empty body: Read and Write touch no bytes, size and maximum are zero, so only
 * the packet ID reaches the stream.
 */
using Network;

public class CGReConnect : Packet 
{
	public CGReConnect()
	{
	}
	
	public override bool Read( SocketInputStream iStream )
	{
		return true;
	}
	
	public override bool Write( SocketOutputStream oStream )
	{
		return true;
	}
	
	public override uint Execute()
	{
		return (uint)CGReConnectHandler.Execute( this );
	}
	
	public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_RECONNECT; }
	public override uint GetPacketSize() { return 0; }
};

public class CGReConnectFactory : PacketFactory
{
	public override Packet CreatePacket( ) { return new CGReConnect(); }
	
	public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_RECONNECT; }
	public override uint GetPacketMaxSize() { return 0; }
};
