/// <summary>
/// Answer to CGManipulatePlayer: the operation and its MANIPULATEP_LAYER_RET byte.
/// </summary>
public class GCManipulatePlayerRet : Packet
{
	int m_Type;
	byte m_Ret;

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadInt32 (ref m_Type);
		iStream.ReadUInt8 (ref m_Ret);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (m_Type);
		oStream.WriteUInt8 (m_Ret);
		return true;
	}

	public override uint Execute ()
	{
		return GCManipulatePlayerRetHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MANIPULATE_PLAYER_RET;
	}

	public override uint GetPacketSize ()
	{
		return (uint)(4 + 1);
	}

	public byte GetRet () { return m_Ret; }
	public int GetManipulateType () { return m_Type; }
};
