/// <summary>
/// Game server's answer to CGConnect: a LOGIN_CONNECT_RESULT byte (0 = accepted).
/// </summary>
public class GCConnect : Packet
{
	/// <summary>
	/// The result stays a raw byte on the wire, and GetResult and SetResult convert it to and from
	/// LOGIN_CONNECT_RESULT.
	/// </summary>
	byte m_Result;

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
		// GCConnectHandler processes the packet, and its return value is passed back unchanged.
		return GCConnectHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_CONNECT;
	}

	public override uint GetPacketSize ()
	{
		// The body is only the result byte.
		return SIZE_UINT8;
	}

	public LOGIN_CONNECT_RESULT GetResult () { return (LOGIN_CONNECT_RESULT)m_Result; }
	public void SetResult (LOGIN_CONNECT_RESULT result) { m_Result = (byte)result; }
};
