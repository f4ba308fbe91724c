/// <summary>
/// A guild invite, or the answer to one: the ACTION_INVITE type, the player, his guild and the
/// names to show.
/// </summary>
public class GCInvite : Packet
{
	public ACTION_INVITE m_Type;
	public long m_Guid;
	public int m_Guild;
	/// <summary>
	/// Each name buffer is one byte longer than the byte count passed to Read and Write, so the
	/// wire never touches that last byte.
	/// </summary>
	public byte[] m_CharName = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	public byte[] m_GuildName = new byte[UserDefine.ROLE_NAME_MAX_LEN + 1];
	public byte[] m_BriefName = new byte[UserDefine.UNION_BRIEF_LEN + 1];

	public override bool Read (SocketInputStream iStream)
	{
		byte type = 0;
		iStream.ReadUInt8 (ref type);
		// The type travels as one byte and is cast straight to ACTION_INVITE. A byte that matches
		// no member stays a raw enum value.
		m_Type = (ACTION_INVITE)type;
		// The fields are public and have no getters; the invite handler's receiver reads them
		// directly.
		iStream.ReadInt64 (ref m_Guid);
		iStream.ReadInt32 (ref m_Guild);
		iStream.Read (m_CharName, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.Read (m_GuildName, UserDefine.ROLE_NAME_MAX_LEN);
		iStream.Read (m_BriefName, UserDefine.UNION_BRIEF_LEN);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 ((byte)m_Type);
		oStream.WriteInt64 (m_Guid);
		oStream.WriteInt32 (m_Guild);
		oStream.Write (m_CharName, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.Write (m_GuildName, UserDefine.ROLE_NAME_MAX_LEN);
		oStream.Write (m_BriefName, UserDefine.UNION_BRIEF_LEN);
		return true;
	}

	public override uint Execute ()
	{
		return GCInviteHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_INVITE;
	}

	public override uint GetPacketSize ()
	{
		// Counts 1 + 8 + 4 for type, player and guild, then two names of ROLE_NAME_MAX_LEN bytes
		// and the brief name. The buffers' extra bytes are not counted.
		return (uint)(1 + 8 + 4 + UserDefine.ROLE_NAME_MAX_LEN * 2 + UserDefine.UNION_BRIEF_LEN);
	}
};
