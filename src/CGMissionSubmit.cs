/*
 * Sends a quest turn-in request with type, task, group, index, extra parameter and guide step.
 * Read and Write handle the fields in the same fixed order. The size is a hard-coded 21 in both
 * GetPacketSize and the factory, so adding, removing or resizing a field means changing Read,
 * Write and both constants together.
 */
using Network;

/// <summary>
/// Quest turn-in packet. The fixed layout is byte type, four uint32 fields and an int32
/// guide step.
/// </summary>
public class CGMissionSubmit : Packet
{
	// 任务类型
	private byte		m_type;
	// 任务ID
	private uint		m_taskID;
	// 任务组ID
	private uint		m_groupID;
	// 任务索引
	private uint		m_index;
	// 附加参数
	private uint		m_extraParam;
	// 引导步骤
	private int m_nGuidStep;

	public CGMissionSubmit( )
	{ 
		// Only type and task id are set explicitly; group, index, extra parameter and guide step
		// start at 0 through the field defaults.
		m_type = (byte)MISSION_TYPE.MISSION_TYPE_NONE;
		m_taskID = 0; 
	}
	
	public override bool Read( SocketInputStream iStream ) 
	{
		// This order must mirror Write exactly, because the stream carries no field tags.
		iStream.ReadUInt8( ref m_type );
		iStream.ReadUInt32( ref m_taskID );
		iStream.ReadUInt32( ref m_groupID );
		iStream.ReadUInt32( ref m_index );
		iStream.ReadUInt32( ref m_extraParam );
		iStream.ReadInt32( ref m_nGuidStep );
		return true;
	}
	
	public override bool Write( SocketOutputStream oStream ) 
	{
		oStream.WriteUInt8( m_type );
		oStream.WriteUInt32( m_taskID );
		oStream.WriteUInt32( m_groupID );
		oStream.WriteUInt32( m_index );
		oStream.WriteUInt32( m_extraParam );
        oStream.WriteInt32(m_nGuidStep);

		return true;
	}
	
	public override uint Execute()
	{
		return (uint)CGMissionSubmitHandler.Execute( this );
	}
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_MISSION_SUBMIT; }

	/// <summary>
	/// 1 byte for the type, plus 4 × 4 for the uint32 fields, plus 4 for the guide step, gives 21.
	/// </summary>
	public override uint GetPacketSize() { uint size = 21; return size; }

	public byte GetType() { return m_type; }
	public void SetType(byte type) { m_type = type; }

	public uint GetID() { return m_taskID; }
	public void SetID(uint index) { m_taskID = index; }

	public uint GetGroup() { return m_groupID; }
	public void SetGroup(uint group) { m_groupID = group; }

	public uint GetIndex() { return m_index;}
	public void SetIndex(uint index) { m_index = index; }

	public uint GetExtraParam() { return m_extraParam; }
	public void SetExtraParam( uint param ) { m_extraParam = param; }

    public int GetGuidStep() { return m_nGuidStep; }
    public void SetGuidStep(int count) { m_nGuidStep = count; }
};

public class CGMissionSubmitFactory : PacketFactory
{	
	public override Packet CreatePacket( ) 
	{ 
		return new CGMissionSubmit( ); 
	}
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_MISSION_SUBMIT; }

    public override uint GetPacketMaxSize() { return 21; }
};
