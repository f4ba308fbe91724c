/// <summary>
/// Login server's answer to the version check: a LOGIN_RESULT byte (0 = success).
/// </summary>
public class LCRetLogin : Packet
{
	byte m_Result;

	/// <summary>
	/// A single result byte; GetPacketSize and the factory's maximum both assume exactly this one
	/// field.
	/// </summary>
	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Result);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Result);
		return true;
	}

	public override uint Execute ()
	{
		return LCRetLoginHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_LC_RETLOGIN;
	}

	public override uint GetPacketSize ()
	{
		return SIZE_UINT8;
	}

	/// <summary>
	/// Returns the raw byte widened to int rather than an enum, so callers compare it with
	/// LOGIN_RESULT values themselves.
	/// </summary>
	public int GetResult ()
	{
		return m_Result;
	}

	public void SetResult (byte result)
	{
		m_Result = result;
	}
};
