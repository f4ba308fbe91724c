/// <summary>
/// Answer to CGAskDetailInfo: the player in detail.
/// </summary>
public class GCRetDetailInfo : Packet
{
	/// <summary>
	/// The whole payload; Read and Write pass the stream straight to it, and GetData returns this
	/// same object.
	/// </summary>
	TOP_RANK_DETAIL_INFO m_Data = new TOP_RANK_DETAIL_INFO ();

	public override bool Read (SocketInputStream iStream)
	{
		m_Data.Read (iStream);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		m_Data.Write (oStream);
		return true;
	}

	public override uint Execute ()
	{
		return GCRetDetailInfoHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_DETAIL_INFO;
	}

	public override uint GetPacketSize ()
	{
		// Uses the static size of TOP_RANK_DETAIL_INFO, so the packet length does not depend on
		// the data read.
		return (uint)(TOP_RANK_DETAIL_INFO.GetSize ());
	}

	public TOP_RANK_DETAIL_INFO GetData () { return m_Data; }
};
