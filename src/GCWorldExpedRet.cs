/// <summary>
/// Answer to CGWorldExpedAct: an ExpedResult byte.
/// </summary>
public class GCWorldExpedRet : Packet
{
	/// <summary>
	/// This single byte is the whole packet body and is compared against ExpedResult.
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
		return GCWorldExpedRetHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_WORLD_EXPED_RET;
	}

	public override uint GetPacketSize ()
	{
		return (uint)(1);
	}

	public byte GetResult () { return m_Result; }
	public byte getResult () { return m_Result; }

	/// <summary>
	/// The members take implicit values counting up from RESULT_OK = 0. For example,
	/// (byte)RESULT_HERO_DUP is 3 and RESULT_CANT_ASSISTANCE is 8, so reordering them changes the
	/// meaning of every received byte.
	/// </summary>
	public enum ExpedResult
	{
		RESULT_OK,
		RESULT_INVALID_TILE,
		RESULT_CANT_PLUNDER,
		RESULT_HERO_DUP,
		RESULT_NO_HERO,
		RESULT_NO_TEAM,
		RESULT_NUM_FULL,
		RESULT_SELF_CASTLE_NOT_EXSIT,
		RESULT_CANT_ASSISTANCE,
	}
};
