/// <summary>
/// Bag list request: the ASK_BAG_MODE (0 = the whole bag).
/// </summary>
public class CGAskMyBagList : Packet
{
	/// <summary>
	/// The only field on the wire. Read and Write both move it as one unsigned byte, so a written
	/// packet reads back with the same mode.
	/// </summary>
	byte m_Mode;

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Mode);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Mode);
		return true;
	}

	public override uint Execute ()
	{
		return CGAskMyBagListHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PacketDefine.CMsgID.CMSG_ASK_MY_BAG_LIST;
	}

	public override uint GetPacketSize ()
	{
		// Fixed size of one byte, whatever mode is set.
		return SIZE_UINT8;
	}

	public byte GetMode () { return m_Mode; }
	public void SetMode (byte v) { m_Mode = v; }
};
