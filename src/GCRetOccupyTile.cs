/// <summary>
/// Answer to CGAskOccupyTile: a RETOCCUPYTILE_RESULT byte.
/// </summary>
public class GCRetOccupyTile : Packet
{
	/// <summary>
	/// Raw result byte; both getters cast it to RETOCCUPYTILE_RESULT without checking that the
	/// value is defined.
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
		return GCRetOccupyTileHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_OCCUPY_TILE;
	}

	public override uint GetPacketSize ()
	{
		// The packet is always one byte, the same as the factory's maximum.
		return (uint)(1);
	}

	public RETOCCUPYTILE_RESULT GetResult () { return (RETOCCUPYTILE_RESULT)m_Result; }
	/// <summary>
	/// Returns the same cast as GetResult under a lower-case name.
	/// </summary>
	public RETOCCUPYTILE_RESULT getResult () { return (RETOCCUPYTILE_RESULT)m_Result; }
};
