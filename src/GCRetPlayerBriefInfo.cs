/// <summary>
/// Answer to CGAskPlayerBriefInfo: a result byte (non-zero = found) and the player.
/// </summary>
public class GCRetPlayerBriefInfo : Packet
{
	/// <summary>
	/// Result byte, read first; the player record after it is read whatever this value is.
	/// </summary>
	byte m_Ret;
	/// <summary>
	/// Created once and refilled by each Read; GetBriefInfo returns this same object.
	/// </summary>
	BRIEF_THRONE_MEMBER_INFO m_BriefInfo = new BRIEF_THRONE_MEMBER_INFO ();

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Ret);
		m_BriefInfo.Read (iStream);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Ret);
		m_BriefInfo.Write (oStream);
		return true;
	}

	public override uint Execute ()
	{
		return GCRetPlayerBriefInfoHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_PLAYER_BRIEF_INFO;
	}

	public override uint GetPacketSize ()
	{
		// One result byte plus the fixed BRIEF_THRONE_MEMBER_INFO size, whether or not the player
		// was found.
		return (uint)(1 + BRIEF_THRONE_MEMBER_INFO.GetSize ());
	}

	public byte GetRet () { return m_Ret; }
	public BRIEF_THRONE_MEMBER_INFO GetBriefInfo () { return m_BriefInfo; }
};
