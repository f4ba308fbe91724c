/// <summary>
/// A guild in full, asked for from the social screen.
/// </summary>
public class GCRetGuildInfo : Packet
{
	/// <summary>
	/// Single fixed-size payload; Read and Write pass the stream to it, and GetInfo returns this
	/// same instance.
	/// </summary>
	GUILD_INFO m_Info = new GUILD_INFO ();

	public override bool Read (SocketInputStream iStream)
	{
		m_Info.Read (iStream);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		m_Info.Write (oStream);
		return true;
	}

	public override uint Execute ()
	{
		return GCRetGuildInfoHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_GUILD_INFO;
	}

	public override uint GetPacketSize ()
	{
		// Set by GUILD_INFO's static size, so it never depends on what was read.
		return (uint)(GUILD_INFO.GetSize ());
	}

	public GUILD_INFO GetInfo () { return m_Info; }
};
