/// <summary>
/// Decodes a type byte, a message count and that many WORLD_MSG_INFO records, then passes the
/// packet to GCRetWorldMsgHandler. The record array exists only after Read, and it is sized exactly
/// to the count.
/// </summary>
public class GCRetWorldMsg : Packet
{
	private byte					m_Type;
	private byte					m_MsgNum; //消息数量
	private WORLD_MSG_INFO[]		m_MsgArray;

	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		iStream.ReadUInt8(ref m_Type);
		iStream.ReadUInt8(ref m_MsgNum);
		// Every Read makes a new array, so its length always equals m_MsgNum; a count of 0 gives
		// an empty array.
		m_MsgArray = new WORLD_MSG_INFO[m_MsgNum];
		for (int i = 0; i < m_MsgNum; i++)
		{
			m_MsgArray[i] = new WORLD_MSG_INFO();
			m_MsgArray[i].Read(iStream);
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
		
		return	GCRetWorldMsgHandler.Execute(this);
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_WORLD_MSG;
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		// The size is two header bytes plus each record's own size. Before any Read the count is
		// 0, so the array is never touched and the result is 2.
		uint result = 1+1;
		for(byte index = 0;index<m_MsgNum;index++)
		{
			result += m_MsgArray[index].GetSize();
		}
		return result;
	}
	public byte GetType()
	{return m_Type;}
	public byte GetMsgNum()
	{return m_MsgNum;}
	public WORLD_MSG_INFO[] GetMsgArray()
	{return m_MsgArray;}
};
