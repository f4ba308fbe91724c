/// <summary>
/// Sends one difficulty byte to request a blood form. Read and Write move just that byte, and
/// Execute passes the packet to CGGetBloodFormHandler.
/// </summary>
public class CGGetBloodForm : Packet
{
	byte   m_nDifficulty;

	public CGGetBloodForm() 
	{ 

	}

	public override bool Read(SocketInputStream iStream) 
	{
		iStream.ReadUInt8( ref m_nDifficulty );
		return true;
	}

	public override bool Write(SocketOutputStream oStream) 
	{
		oStream.WriteUInt8( m_nDifficulty );
		return true;
	}

	public override uint Execute() 
	{
		return CGGetBloodFormHandler.Execute( this );
	}

	public override ushort GetPacketID() { return (int)PacketType.CMD_CG_GET_BLOOD_FORM; }
	public override uint GetPacketSize() { return SIZE_UINT8;  }

	public byte GetDifficulty() { return m_nDifficulty;}
	/// <summary>
	/// Despite the parameter name, the value stored is the difficulty byte that Write sends.
	/// </summary>
	public void SetDifficulty(byte  newBattleType)  { m_nDifficulty = newBattleType; }
};
