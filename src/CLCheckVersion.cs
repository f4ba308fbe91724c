/// <summary>
/// Version check, the first request on the login server: the client's version.
/// </summary>
public class CLCheckVersion : Packet
{
	uint m_Version;

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt32 (ref m_Version);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_Version);
		return true;
	}

	public override uint Execute ()
	{
		return CLCheckVersionHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_CG.PACKET_CG_CHECKVERSION;
	}

	public override uint GetPacketSize ()
	{
		return SIZE_UINT32;
	}

	public uint GetVersion ()
	{
		return m_Version;
	}

	public void SetVersion (uint version)
	{
		m_Version = version;
	}
};
