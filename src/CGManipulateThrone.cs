/*
 * Builds a throne-management request: a type byte, an entry count, then one 64-bit GUID per entry,
 * then one parameter byte per entry. The two arrays are filled only through Manipulate, which
 * appends GUID and parameter at the same index. Read consumes nothing.
 */
using Network;

public class CGManipulateThrone : Packet
{
	// 操作类型
	private byte		m_Type;
	// 操作数
	private byte		m_Count;
	// 玩家GUID
	private long[]		m_Guids = new long[GameDefine.MAX_THRONE_ASSIGNMENTS];
	// 参数
	private byte[]		m_Params = new byte[GameDefine.MAX_THRONE_ASSIGNMENTS];
	
	public CGManipulateThrone()
	{
		m_Type = 0;
		m_Count = 0;
	}
	
	public override bool Read( SocketInputStream iStream )
	{
		return true;
	}
	
	public override bool Write( SocketOutputStream oStream )
	{
		oStream.WriteUInt8( m_Type );
		oStream.WriteUInt8( m_Count );
		if (m_Count > 0)
		{
			// All GUIDs are written first and all parameters after them, not interleaved as pairs.
			for (int i = 0; i < m_Count; ++i)
			{
				oStream.WriteInt64(m_Guids[i]);
			}
			for (int i = 0; i < m_Count; ++i)
			{
				oStream.WriteUInt8(m_Params[i]);
			}
		}
		return true;
	}
	
	public override uint Execute()
	{
		return (uint)CGManipulateThroneHandler.Execute( this );
	}
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_MANIPULATE_THRONE; }

	/// <summary>
	/// Each entry costs 9 bytes, 8 for the GUID and 1 for the parameter. Example: 3 entries give 2
	/// + 27 = 29 bytes.
	/// </summary>
	public override uint GetPacketSize() { return (uint)(sizeof(byte) + sizeof(byte) + (9) * m_Count); }
	
	public void SetType(THRONE_MANAGEMENT_TYPE type) { m_Type = (byte)type; }
	public void Manipulate(long guid, byte param) {
		// A zero GUID is ignored, and once the arrays are full further calls are dropped silently.
		// This keeps m_Count within the array bounds used by Write.
		if (guid == 0) return;
		if (m_Count >= GameDefine.MAX_THRONE_ASSIGNMENTS) return;
		
		m_Guids[m_Count] = guid;
		m_Params[m_Count] = param;
		++m_Count;
	}
}

public class CGManipulateThroneFactory : PacketFactory
{
	public override Packet CreatePacket( ) { return new CGManipulateThrone( ); }
	
    public override ushort GetPacketID() { return (ushort)PacketDefine.CMSG_MANIPULATE_THRONE; }

    public override uint GetPacketMaxSize() { return (uint)(2 + 9 * GameDefine.MAX_THRONE_ASSIGNMENTS); }
};
