/// <summary>
/// One world battle / event report: what happened where and when, both sides' names and teams,
/// and the rewards. Names go as a length byte and their bytes.
/// </summary>
public class WORLDLOG_INFO
{
	/// <summary>
	/// Read caps the reward count at this value.
	/// </summary>
	public const int MAX_REWARD_NUM = 10;
	public const int MAX_BATTLE_HERO_NUM = 3;
	public const int MAX_TEAM_NUM = 5;

	public byte m_Type;
	public byte m_Result;
	public uint m_TileIndex;
	public byte m_BattleRound;
	public uint m_RewardGold;
	public byte m_bLocked;
	public byte m_bPickup;
	public byte m_bRead;
	public int m_nPoolIndex;
	public byte m_FirstKill;
	public uint m_Time;
	/// <summary>
	/// Read sets this from the decoded name's length, cast to a byte; Write and GetSize use only
	/// the byte array.
	/// </summary>
	public byte m_MyNameSize;
	public byte[] m_MyName = new byte[0];
	public byte m_MyGuildSize;
	public byte[] m_MyGuildName = new byte[0];
	public byte[] m_OpptName = new byte[0];
	public byte m_GuildSize;
	public byte[] m_GuildName = new byte[0];
	public REWARD_ITEM[] m_Reward = new REWARD_ITEM[0];
	public WORLDLOG_TEAM m_MyTeam = new WORLDLOG_TEAM ();
	public WORLDLOG_TEAM m_OpTeam = new WORLDLOG_TEAM ();
	public byte m_MyTeamCount;
	public byte m_OpTeamCount;
	public uint[] m_MyHeroesPower = new uint[MAX_TEAM_NUM];
	public uint[] m_OpHeroesPower = new uint[MAX_TEAM_NUM];
	/// <summary>
	/// There are 15 slots, and team i's heroes take slots i*3 to i*3+2.
	/// </summary>
	public HERO_BRIEF_INFO[] m_MyHeroBrief = new HERO_BRIEF_INFO[MAX_TEAM_NUM * MAX_BATTLE_HERO_NUM];
	public HERO_BRIEF_INFO[] m_OpHeroBrief = new HERO_BRIEF_INFO[MAX_TEAM_NUM * MAX_BATTLE_HERO_NUM];

	public static uint GetMaxSize ()
	{
		// The 23 bytes of fixed fields come first, then four texts of at most 1 length byte plus
		// ROLE_NAME_MAX_LEN each, then the reward count byte, up to 10 rewards, both team blocks,
		// two count bytes, and up to 5 teams per side of 4 power bytes plus 3 briefs.
		return (uint)(1 + 1 + 4 + 1 + 4 + 3 + 4 + 1 + 4 + 4 * (1 + UserDefine.ROLE_NAME_MAX_LEN) + 1 + REWARD_ITEM.GetSize () * MAX_REWARD_NUM
			+ WORLDLOG_TEAM.GetSize () * 2 + 2 + MAX_TEAM_NUM * 2 * (4 + HERO_BRIEF_INFO.GetSize () * MAX_BATTLE_HERO_NUM));
	}

	public uint GetSize ()
	{
		// This is the exact size of the current contents, in Write's order. For example, names of
		// 5, 0, 6 and 0 bytes with 2 rewards give 23 + 4 + 11 + 1 + 2 reward sizes before the team
		// blocks.
		return (uint)(1 + 1 + 4 + 1 + 4 + 3 + 4 + 1 + 4 + 4 + m_MyName.Length + m_MyGuildName.Length + m_OpptName.Length + m_GuildName.Length
			+ 1 + REWARD_ITEM.GetSize () * m_Reward.Length + WORLDLOG_TEAM.GetSize () * 2 + 2
			+ (m_MyTeamCount + m_OpTeamCount) * (4 + HERO_BRIEF_INFO.GetSize () * MAX_BATTLE_HERO_NUM));
	}

	public void Read (SocketInputStream iStream)
	{
		byte count = 0;
		iStream.ReadUInt8 (ref m_Type);
		iStream.ReadUInt8 (ref m_Result);
		iStream.ReadUInt32 (ref m_TileIndex);
		iStream.ReadUInt8 (ref m_BattleRound);
		iStream.ReadUInt32 (ref m_RewardGold);
		iStream.ReadUInt8 (ref m_bLocked);
		iStream.ReadUInt8 (ref m_bPickup);
		iStream.ReadUInt8 (ref m_bRead);
		iStream.ReadInt32 (ref m_nPoolIndex);
		iStream.ReadUInt8 (ref m_FirstKill);
		iStream.ReadUInt32 (ref m_Time);
		// The size fields are not read from the stream; they are derived from the decoded text
		// lengths.
		m_MyName = CLAskLogin.ReadText (iStream);
		m_MyNameSize = (byte)m_MyName.Length;
		m_MyGuildName = CLAskLogin.ReadText (iStream);
		m_MyGuildSize = (byte)m_MyGuildName.Length;
		m_OpptName = CLAskLogin.ReadText (iStream);
		m_GuildName = CLAskLogin.ReadText (iStream);
		m_GuildSize = (byte)m_GuildName.Length;
		iStream.ReadUInt8 (ref count);
		// A count above 10 allocates 10 entries, and only the first 10 rewards are read.
		m_Reward = new REWARD_ITEM[System.Math.Min ((int)count, MAX_REWARD_NUM)];
		for (int i = 0; i < m_Reward.Length; i++)
		{
			m_Reward[i] = new REWARD_ITEM ();
			m_Reward[i].Read (iStream);
		}
		// Both fixed-size team blocks come before the two team counts, and Write keeps the same
		// order.
		m_MyTeam.Read (iStream);
		m_OpTeam.Read (iStream);
		iStream.ReadUInt8 (ref m_MyTeamCount);
		iStream.ReadUInt8 (ref m_OpTeamCount);
		ReadTeams (iStream, m_MyTeamCount, m_MyHeroesPower, m_MyHeroBrief);
		ReadTeams (iStream, m_OpTeamCount, m_OpHeroesPower, m_OpHeroBrief);
	}

	/// <summary>
	/// This reads up to min(count, 5) teams, each as a 4-byte power followed by 3 briefs. For
	/// example, team 2 fills slots 6, 7 and 8, and a count of 7 reads 5 teams.
	/// </summary>
	void ReadTeams (SocketInputStream iStream, int count, uint[] power, HERO_BRIEF_INFO[] brief)
	{
		for (int i = 0; i < count && i < MAX_TEAM_NUM; i++)
		{
			iStream.ReadUInt32 (ref power[i]);
			for (int k = 0; k < MAX_BATTLE_HERO_NUM; k++)
			{
				brief[i * MAX_BATTLE_HERO_NUM + k].Read (iStream);
			}
		}
	}

	/// <summary>
	/// This must mirror Read field by field; any change has to be made in Read, GetSize and
	/// GetMaxSize too.
	/// </summary>
	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Type);
		oStream.WriteUInt8 (m_Result);
		oStream.WriteUInt32 (m_TileIndex);
		oStream.WriteUInt8 (m_BattleRound);
		oStream.WriteUInt32 (m_RewardGold);
		oStream.WriteUInt8 (m_bLocked);
		oStream.WriteUInt8 (m_bPickup);
		oStream.WriteUInt8 (m_bRead);
		oStream.WriteInt32 (m_nPoolIndex);
		oStream.WriteUInt8 (m_FirstKill);
		oStream.WriteUInt32 (m_Time);
		CLAskLogin.WriteText (oStream, m_MyName);
		CLAskLogin.WriteText (oStream, m_MyGuildName);
		CLAskLogin.WriteText (oStream, m_OpptName);
		CLAskLogin.WriteText (oStream, m_GuildName);
		// The count byte is taken from the array length.
		oStream.WriteUInt8 ((byte)m_Reward.Length);
		for (int i = 0; i < m_Reward.Length; i++)
		{
			m_Reward[i].Write (oStream);
		}
		m_MyTeam.Write (oStream);
		m_OpTeam.Write (oStream);
		// The counts are written as stored, but WriteTeams writes at most 5 teams per side.
		oStream.WriteUInt8 (m_MyTeamCount);
		oStream.WriteUInt8 (m_OpTeamCount);
		WriteTeams (oStream, m_MyTeamCount, m_MyHeroesPower, m_MyHeroBrief);
		WriteTeams (oStream, m_OpTeamCount, m_OpHeroesPower, m_OpHeroBrief);
	}

	void WriteTeams (SocketOutputStream oStream, int count, uint[] power, HERO_BRIEF_INFO[] brief)
	{
		for (int i = 0; i < count && i < MAX_TEAM_NUM; i++)
		{
			oStream.WriteUInt32 (power[i]);
			for (int k = 0; k < MAX_BATTLE_HERO_NUM; k++)
			{
				brief[i * MAX_BATTLE_HERO_NUM + k].Write (oStream);
			}
		}
	}
}
