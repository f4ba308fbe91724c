/// <summary>
/// Marks a mail (read, deleted ...): its pool index and the flag.
/// </summary>
public class CGSetMailFlag : Packet
{
	/// <summary>
	/// Sent as a signed four-byte value, then the flag as one byte. Read and Write keep this order.
	/// </summary>
	int m_nPoolIndex;
	byte m_Flag;

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadInt32 (ref m_nPoolIndex);
		iStream.ReadUInt8 (ref m_Flag);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (m_nPoolIndex);
		oStream.WriteUInt8 (m_Flag);
		return true;
	}

	public override uint Execute ()
	{
		return CGSetMailFlagHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_SET_MAIL_FLAG;
	}

	public override uint GetPacketSize ()
	{
		// The body is always one int and one byte, so the size does not depend on the values set.
		// The factory reports the same figure as its maximum.
		return SIZE_INT32 + SIZE_UINT8;
	}

	public int GetPoolIndex () { return m_nPoolIndex; }
	public void SetPoolIndex (int v) { m_nPoolIndex = v; }

	public byte GetFlag () { return m_Flag; }
	public void SetFlag (byte v) { m_Flag = v; }
};
