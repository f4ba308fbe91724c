/// <summary>
/// Top-arena request: a single ask-type byte.
/// </summary>
public class CGTopArenaAction : Packet
{
	/// <summary>
	/// The entire body. Read and Write move it as one unsigned byte with no range check.
	/// </summary>
	byte m_AskType;

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_AskType);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_AskType);
		return true;
	}

	public override uint Execute ()
	{
		return CGTopArenaActionHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_TOP_ARENA_ACTION;
	}

	public override uint GetPacketSize ()
	{
		// A constant one byte, matching the factory's maximum.
		return SIZE_UINT8;
	}

	public byte GetAskType () { return m_AskType; }
	public void SetAskType (byte v) { m_AskType = v; }
};
