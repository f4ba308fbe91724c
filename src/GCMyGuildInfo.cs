/// <summary>
/// The player's guild state: guild, join time, mails, worship, donation, points, mine/boss/mark tiles, position, members, the boss's time left and the heroes used on it.
/// </summary>
public class GCMyGuildInfo : Packet
{
	/// <summary>
	/// Every field is private and set only by Read. The getters hand the values out unchanged, and
	/// Write sends whatever Read stored, or zeros on a fresh packet.
	/// </summary>
	uint m_GuildID;
	uint m_JoinTime;
	byte m_MailCount;
	byte m_WorshipTime;
	uint m_WorshipCD;
	uint m_ApplyID;
	uint m_DonateCD;
	byte m_CanDonate;
	uint m_GuildPoint;
	int m_MineIndex;
	int m_BossIndex;
	int m_CaptainIndex;
	int m_MarkIndex;
	byte m_Position;
	byte m_CDCount;
	byte m_CanCreateMine;
	byte m_GuildMemCount;
	uint m_BossRemainingTime;
	/// <summary>
	/// Allocated once with HERO_MASK_NUM words, 256 bits in all. Read overwrites every word in
	/// place, so the length never changes.
	/// </summary>
	uint[] m_GuildBossHeroMask = new uint[HERO_MASK_NUM];

	/// <summary>
	/// The fields come in one fixed order with no counts or tags. This sequence, Write's and the
	/// sender's layout must change together, or every later value shifts.
	/// </summary>
	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt32 (ref m_GuildID);
		iStream.ReadUInt32 (ref m_JoinTime);
		iStream.ReadUInt8 (ref m_MailCount);
		iStream.ReadUInt8 (ref m_WorshipTime);
		iStream.ReadUInt32 (ref m_WorshipCD);
		iStream.ReadUInt32 (ref m_ApplyID);
		iStream.ReadUInt32 (ref m_DonateCD);
		iStream.ReadUInt8 (ref m_CanDonate);
		iStream.ReadUInt32 (ref m_GuildPoint);
		iStream.ReadInt32 (ref m_MineIndex);
		iStream.ReadInt32 (ref m_BossIndex);
		iStream.ReadInt32 (ref m_CaptainIndex);
		iStream.ReadInt32 (ref m_MarkIndex);
		iStream.ReadUInt8 (ref m_Position);
		iStream.ReadUInt8 (ref m_CDCount);
		iStream.ReadUInt8 (ref m_CanCreateMine);
		iStream.ReadUInt8 (ref m_GuildMemCount);
		iStream.ReadUInt32 (ref m_BossRemainingTime);
		// The eight mask words always follow the boss's time left, so every packet has the same
		// length.
		for (int i = 0; i < HERO_MASK_NUM; i++)
		{
			iStream.ReadUInt32 (ref m_GuildBossHeroMask[i]);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_GuildID);
		oStream.WriteUInt32 (m_JoinTime);
		oStream.WriteUInt8 (m_MailCount);
		oStream.WriteUInt8 (m_WorshipTime);
		oStream.WriteUInt32 (m_WorshipCD);
		oStream.WriteUInt32 (m_ApplyID);
		oStream.WriteUInt32 (m_DonateCD);
		oStream.WriteUInt8 (m_CanDonate);
		oStream.WriteUInt32 (m_GuildPoint);
		oStream.WriteInt32 (m_MineIndex);
		oStream.WriteInt32 (m_BossIndex);
		oStream.WriteInt32 (m_CaptainIndex);
		oStream.WriteInt32 (m_MarkIndex);
		oStream.WriteUInt8 (m_Position);
		oStream.WriteUInt8 (m_CDCount);
		oStream.WriteUInt8 (m_CanCreateMine);
		oStream.WriteUInt8 (m_GuildMemCount);
		oStream.WriteUInt32 (m_BossRemainingTime);
		for (int i = 0; i < HERO_MASK_NUM; i++)
		{
			oStream.WriteUInt32 (m_GuildBossHeroMask[i]);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCMyGuildInfoHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MY_GUILD_INFO;
	}

	public override uint GetPacketSize ()
	{
		// Has one term per field, in Read's order. The single fields make 51 bytes and the masks 4
		// × 8 = 32, so every packet is 83 bytes.
		return (uint)(4 + 4 + 1 + 1 + 4 + 4 + 4 + 1 + 4 + 4 + 4 + 4 + 4 + 1 + 1 + 1 + 1 + 4 + 4 * HERO_MASK_NUM);
	}

	public uint GetGuildID () { return m_GuildID; }
	public uint GetJoinTime () { return m_JoinTime; }
	public byte GetMailCount () { return m_MailCount; }
	public byte GetWorshipTime () { return m_WorshipTime; }
	public uint GetWorshipCD () { return m_WorshipCD; }
	public uint GetApplyID () { return m_ApplyID; }
	public uint GetDonateCD () { return m_DonateCD; }
	public byte GetCanDonate () { return m_CanDonate; }
	public uint GetGuildPoint () { return m_GuildPoint; }
	public int GetMineIndex () { return m_MineIndex; }
	public int GetBossIndex () { return m_BossIndex; }
	public int GetCaptainIndex () { return m_CaptainIndex; }
	public int GetMarkIndex () { return m_MarkIndex; }
	public byte GetPosition () { return m_Position; }
	public byte GetCDCount () { return m_CDCount; }
	public byte GetCanCreateMine () { return m_CanCreateMine; }
	public byte GetGuildMemCount () { return m_GuildMemCount; }
	public uint GetBossRemainingTime () { return m_BossRemainingTime; }
	/// <summary>
	/// Returns the field itself, so a caller that changes the array changes this packet's masks.
	/// </summary>
	public uint[] GetGuildBossHeroMask () { return m_GuildBossHeroMask; }

	/// <summary>
	/// Sets both the mask array's length and the 32 bytes the masks take on the wire.
	/// </summary>
	public const int HERO_MASK_NUM = 8;
};
