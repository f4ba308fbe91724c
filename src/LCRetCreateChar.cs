/// <summary>
/// Login server's answer to a character creation: an ASKCREATECHAR_RESULT byte.
/// </summary>
public class LCRetCreateChar : Packet
{
	byte m_Result;

	/// <summary>
	/// The body is a single byte, so Read, Write, GetPacketSize and the factory's maximum must
	/// change together if a field is added.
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
		return LCRetCreateCharHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_LC_RETCREATECHAR;
	}

	public override uint GetPacketSize ()
	{
		return SIZE_UINT8;
	}

	/// <summary>
	/// The byte is cast to ASKCREATECHAR_RESULT without a range check.
	/// </summary>
	public ASKCREATECHAR_RESULT GetResult () { return (ASKCREATECHAR_RESULT)m_Result; }
	public void SetResult (ASKCREATECHAR_RESULT result) { m_Result = (byte)result; }
};
