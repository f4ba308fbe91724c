/// <summary>
/// The guild battle: the kind of answer, the player, his cheers, the time left and the guilds in it.
/// </summary>
public class GCRetGuildBattleInfo : Packet
{
	/// <summary>
	/// Kind of answer; GCRetGuildBattleInfoHandler compares it with MANIPULATEGUILDBATTLE_CHEER to
	/// count a cheer used.
	/// </summary>
	int m_Type;
	/// <summary>
	/// Player id, read and written as a signed 64-bit value.
	/// </summary>
	long m_GUID;
	uint m_CheerValue;
	/// <summary>
	/// Time left as a raw 32-bit value; nothing here sets its unit.
	/// </summary>
	uint m_RemainTime;
	/// <summary>
	/// Number of entries Read filled, capped at MAX_BATTLE_NUM (10); Write and GetPacketSize use it
	/// as the count.
	/// </summary>
	byte m_BattleInfoNum;
	GUILD_BATTLE_INFO[] m_BattleInfo = new GUILD_BATTLE_INFO[MAX_BATTLE_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		// Read and Write keep the same field order (type, id, cheer, time, count, then entries),
		// and it has to match the bytes sent.
		iStream.ReadInt32 (ref m_Type);
		iStream.ReadInt64 (ref m_GUID);
		iStream.ReadUInt32 (ref m_CheerValue);
		iStream.ReadUInt32 (ref m_RemainTime);
		iStream.ReadUInt8 (ref m_BattleInfoNum);
		// For example, a count byte of 12 becomes 10, so only 10 entries are read.
		if (m_BattleInfoNum > MAX_BATTLE_NUM) m_BattleInfoNum = MAX_BATTLE_NUM;
		for (int i = 0; i < m_BattleInfoNum; i++)
		{
			m_BattleInfo[i] = new GUILD_BATTLE_INFO ();
			m_BattleInfo[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (m_Type);
		oStream.WriteInt64 (m_GUID);
		oStream.WriteUInt32 (m_CheerValue);
		oStream.WriteUInt32 (m_RemainTime);
		oStream.WriteUInt8 (m_BattleInfoNum);
		for (int i = 0; i < m_BattleInfoNum; i++)
		{
			m_BattleInfo[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCRetGuildBattleInfoHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_RET_GUILD_BATTLE_INFO;
	}

	public override uint GetPacketSize ()
	{
		// 21 fixed bytes (4 + 8 + 4 + 4 + 1) plus one GUILD_BATTLE_INFO per entry; for example, 3
		// entries add 3 × GUILD_BATTLE_INFO.GetSize().
		return (uint)(4 + 8 + 4 + 4 + 1 + GUILD_BATTLE_INFO.GetSize () * m_BattleInfoNum);
	}

	public int GetGuildBattleInfoType () { return m_Type; }
	public long GetGUID () { return m_GUID; }
	public uint GetCheerValue () { return m_CheerValue; }
	public uint GetRemainTime () { return m_RemainTime; }
	public byte GetBattleInfoNum () { return m_BattleInfoNum; }
	/// <summary>
	/// Backing array of 10 slots; Read sets only the indexes below GetBattleInfoNum().
	/// </summary>
	public GUILD_BATTLE_INFO[] GetGuildBattleInfo () { return m_BattleInfo; }

	public const int MAX_BATTLE_NUM = 10;
};
