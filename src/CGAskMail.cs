/// <summary>
/// Carries a single request-type byte under CMSG_ASK_MAIL. Read and Write move that one byte, and
/// Execute passes the packet to CGAskMailHandler.
/// </summary>
public class CGAskMail : Packet
{

    private byte m_AskType;             // 请求类型

	public CGAskMail()
	{
	}

	public override bool Read(SocketInputStream iStream)
	{
        iStream.ReadUInt8(ref m_AskType);  
		return( true );
	}

	public override bool Write(SocketOutputStream oStream)
	{
        oStream.WriteUInt8(m_AskType);         
		return( true );
	}

	public override uint Execute()
	{
		return (ushort)CGAskMailHandler.Execute( this );
	}

	public override ushort GetPacketID()
	{
		return (ushort) PacketDefine.CMsgID.CMSG_ASK_MAIL;
	}

	/// <summary>
	/// The size is fixed because the m_AskType byte is the whole body, so it stays equal to the
	/// factory's maximum of 1.
	/// </summary>
	public override uint GetPacketSize()
	{
		byte PacketSize = 1;	// m_AskType
		return PacketSize;
	}


	public void SetAskType( byte type )  
	{
		m_AskType = type;
	}

	public byte GetAskType() 
	{ 
		return m_AskType; 
	}	
};
