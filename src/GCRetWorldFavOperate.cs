/// <summary>
/// Carries a two-byte reply made of a type byte and then a result byte. Read and Write keep that
/// same order, GetPacketSize reports the 2 bytes, and Execute passes the decoded packet to
/// GCRetWorldFavOperateHandler.
/// </summary>
public class GCRetWorldFavOperate : Packet
{
	private byte		m_Type;
	private byte		m_Result;

	public byte getType() { return m_Type; }
	public byte getResult() { return m_Result; }
	//---------------------------------------------------
	//接管包体
	//---------------------------------------------------
	public override bool Read( SocketInputStream iStream )
	{
		// The field order here must match Write and the sender, because the bytes carry no tags
		// that mark which value is which.
		iStream.ReadUInt8(ref m_Type);
		iStream.ReadUInt8(ref m_Result);

		return true;
	}

	//---------------------------------------------------
	//包体写入接口
	//---------------------------------------------------
	public override bool Write( SocketOutputStream oStream )
	{
		oStream.WriteUInt8(m_Type);
		oStream.WriteUInt8(m_Result);
		return true;
	}


	//---------------------------------------------------
	//处理接口
	//---------------------------------------------------
	public override uint Execute()
	{
		return	GCRetWorldFavOperateHandler.Execute(this);
	}

	//---------------------------------------------------
	//取得包体ID
	//---------------------------------------------------
	public override ushort GetPacketID()
	{
		return (ushort)enGCPacketDefine.PACKET_GC_RET_WORLD_FAV_OPERATE;
	}

	//---------------------------------------------------
	//取得包体长度
	//---------------------------------------------------
	public override uint GetPacketSize()
	{
		// One byte each for m_Type and m_Result; this must stay in step with the factory's maximum
		// size.
		return 1 + 1;
	}
};
