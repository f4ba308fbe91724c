/// <summary>
/// Decodes a throne-war status reply whose body depends on its state. A round, state and
/// state-remaining header comes first, followed by nothing, a king record, or a king record plus
/// assignments, gifts and mine info. The constructor builds every record and array slot up front,
/// so Read only fills them in. GetPacketSize follows the same state switch to report the bytes that
/// state carries, and Execute hands the packet to GCThroneInfoHandler, which reads the public
/// fields.
/// </summary>
public class GCThroneInfo : Packet
{

	public GCThroneInfo()
	{
		m_King = new BRIEF_THRONE_MEMBER_INFO();
		// Every slot gets an object now, because Read calls Read on the existing elements instead
		// of creating new ones.
		m_Assignments = new BRIEF_THRONE_MEMBER_INFO[GameDefine.MAX_THRONE_ASSIGNMENTS];
		for (int i = 0; i < GameDefine.MAX_THRONE_ASSIGNMENTS; i++)
		{
			m_Assignments[i] = new BRIEF_THRONE_MEMBER_INFO();
		}
		m_Gifts = new BRIEF_THRONE_MEMBER_INFO[GameDefine.MAX_THRONE_GIFT];
		for (int i = 0; i < GameDefine.MAX_THRONE_GIFT; i++)
		{
			m_Gifts[i] = new BRIEF_THRONE_MEMBER_INFO();
		}
		m_Mine = new BRIEF_MINE_INFO();
	}


	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read(SocketInputStream iStream )
	{
		uint _state = 0;
		iStream.ReadUInt32(ref m_Round);
		iStream.ReadUInt32(ref _state);
		iStream.ReadUInt32(ref m_StateRemain);
		// The state value is cast with no range check; a value outside the listed cases falls to
		// default, and only the 12-byte header is read.
		m_State = (THRONEWAR_STATE_TYPE)_state;
		switch (m_State)
		{
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_NONE:	// 无状态
				break;
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_PROTECTED:// 驻守
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_OUTER://攻守抢夺王位-外场
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_INER:// 攻守争夺-内场
				break;
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_VOLTING:// 选举中
				m_King.Read(iStream);
				break;
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_MANAGE:// 治理中
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_PASSED: // 卸任
				m_King.Read(iStream);
				// The count is clamped to the array length so the loop stays in bounds; a count
				// above MAX_THRONE_ASSIGNMENTS reads only that many records.
				iStream.ReadUInt8(ref m_AssignmentCount);
				if (m_AssignmentCount > m_Assignments.Length)
					m_AssignmentCount = (byte)m_Assignments.Length;
				for (byte i = 0; i < m_AssignmentCount; i++)
				{
					m_Assignments[i].Read(iStream);
				}
				iStream.ReadUInt8(ref m_GiftCount);
				if (m_GiftCount > m_Gifts.Length)
					m_GiftCount = (byte)m_Gifts.Length;
				for (byte i = 0; i < m_GiftCount; i++)
				{
					m_Gifts[i].Read(iStream);
				}
				//读矿井信息
				m_Mine.Read(iStream);
				break;
			default:
				break;
		}

		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write( SocketOutputStream oStream )
	{
		return true;
	}


	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{

		return	GCThroneInfoHandler.Execute( this );
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_THRONE_INFO;
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		uint _size = 0;
		// The fixed header holds the round, the state and the state-remaining value, 4 bytes each.
		_size = 4 + 4 + 4;
		switch (m_State)
		{
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_NONE:// 无状态
				break;
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_PROTECTED:// 驻守
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_OUTER:// 攻守抢夺王位-外场
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_FIGHT_INER: // 攻守争夺-内场
				break;
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_VOLTING:// 选举中
				_size += (uint)BRIEF_THRONE_MEMBER_INFO.GetSize();
				break;
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_MANAGE:// 治理中
			case THRONEWAR_STATE_TYPE.THRONEWAR_STATE_PASSED:// 卸任
				_size += (uint)BRIEF_THRONE_MEMBER_INFO.GetSize();
				// Adds the assignment and gift records plus 2 for their two count bytes; with 3
				// assignments and 1 gift, that is 4 records and 2 bytes.
				_size += (uint)BRIEF_THRONE_MEMBER_INFO.GetSize() * (uint)m_AssignmentCount + (uint)BRIEF_THRONE_MEMBER_INFO.GetSize() * (uint)m_GiftCount + 2;
				_size += (uint)BRIEF_MINE_INFO.GetSize();
				break;
			default:
				break;
		}
		return _size;
	}


	/// <summary>
	/// These fields are public so the handler can read them directly. m_State also steers
	/// GetPacketSize, so it must match the body that was actually read.
	/// </summary>
	public	uint	m_Round;
	public	THRONEWAR_STATE_TYPE		m_State;
	public	uint	m_StateRemain;
	//主办私政的王
	public	BRIEF_THRONE_MEMBER_INFO	m_King;
	//主办治理官吏数量
	public	byte	m_AssignmentCount;
	//官员
	public	BRIEF_THRONE_MEMBER_INFO[]	m_Assignments;
	//赏赐数量
	public	byte	m_GiftCount;
	//赏赐
	public	BRIEF_THRONE_MEMBER_INFO[] m_Gifts;
	//矿井信息
	public	BRIEF_MINE_INFO m_Mine;
};
