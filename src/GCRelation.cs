/// <summary>
/// Answer to CGRelation, or a change of the friend list pushed by the server (GC_RELATION).
/// </summary>
public class GCRelation : Packet
{
	public GC_RELATION m_Relation = new GC_RELATION ();

	public override bool Read (SocketInputStream iStream)
	{
		m_Relation.Read (iStream);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		m_Relation.Write (oStream);
		return true;
	}

	public override uint Execute ()
	{
		return GCRelationHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RELATION;
	}

	public override uint GetPacketSize ()
	{
		return m_Relation.GetSize ();
	}
};
