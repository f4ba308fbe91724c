/*
 * A one-byte request whose only content is the ask type. Read and Write move that single byte, and
 * the size and maximum size are both one byte.
 */
using Network;

public class CGMobaAction : Packet
{
	public CGMobaAction()
	{
	}
	
	public override bool Read( SocketInputStream iStream )
	{
		iStream.ReadUInt8( ref m_AskType );
		return true;
	}
	
	public override bool Write( SocketOutputStream oStream )
	{
		oStream.WriteUInt8( m_AskType );
		return true;
	}
	
	public override uint Execute()
	{
		return (uint)CGMobaActionHandler.Execute( this );
	}
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_MOBA_ACTION; }

	public override uint GetPacketSize() { return sizeof(byte); }

    public void SetAskType(byte type) { m_AskType = type; }
	public byte GetAskType() { return m_AskType; }

	/// <summary>
	/// Declared after the methods, and stays 0 until SetAskType is called.
	/// </summary>
	private byte m_AskType;
};

public class CGMobaActionFactroy : PacketFactory
{
	public override Packet CreatePacket( ) { return new CGMobaAction(); }
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_MOBA_ACTION; }

    public override uint GetPacketMaxSize() { return sizeof(byte); }
};
