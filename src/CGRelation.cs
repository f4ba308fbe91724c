/*
 * Wraps a single CG_RELATION record. Write and GetPacketSize delegate to that record, and the
 * factory takes its maximum from CG_RELATION.GetMaxSize. Read consumes nothing, and SetAskType is
 * the only way the packet fills the record.
 */
using Network;

public class CGRelation : Packet
{
	// 关系相关信息
	private CG_RELATION	m_Relation = new CG_RELATION();
	
	public CGRelation()
	{
		
	}
	
	public override bool Read( SocketInputStream iStream )
	{
		return true;
	}
	
	public override bool Write( SocketOutputStream oStream )
	{
		m_Relation.Write(oStream);
		return true;
	}
	
	public override uint Execute()
	{
		return (ushort)CGRelationHandler.Execute( this );
	}
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_RELATION; }

    public override uint GetPacketSize() { return m_Relation.GetSize(); }
	
	// 填写需要的附加信息
	public void	SetAskType(byte type, long guid) { m_Relation.m_Type = type; m_Relation.m_TargetGuid = guid; }
};

public class CGRelationFactory : PacketFactory
{
	public override Packet CreatePacket() { return new CGRelation(); }
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_RELATION; }

    public override uint GetPacketMaxSize() { return CG_RELATION.GetMaxSize(); } 
};
