/// <summary>
/// Sends an invite as a type byte, a 64-bit guid and a 32-bit guild value, in that order. SetData
/// fills all three at once, and Execute hands the packet to CGInviteHandler.
/// </summary>
public class CGInvite : Packet
{
	byte m_Type;
	long m_Guid;
	int m_Guild;

	public CGInvite ()
	{

	}

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Type);
		iStream.ReadInt64 (ref m_Guid);
		iStream.ReadInt32 (ref m_Guild);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Type);
		oStream.WriteInt64 (m_Guid);
		oStream.WriteInt32 (m_Guild);
		return true;
	}

	public override uint Execute ()
	{
		return (ushort)CGInviteHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_INVITE;
	}

	public override uint GetPacketSize ()
	{
		// With sizes of 1, 8 and 4 bytes, this comes to 13.
		return SIZE_UINT8 + SIZE_INT64 + SIZE_INT32;
	}

	public void SetData (byte type, long guid, int guild)
	{
		m_Type = type;
		m_Guid = guid;
		m_Guild = guild;
	}
};
