/// <summary>
/// Game server's answer to CGEnterScene: a result byte (0 = entered) and the scene ID, then the
/// player's own data: level, energy (stamina), the saved guide step, the VIP level, the money (gold,
/// diamonds, the coins, skill points, V value), the cheers used, the daily tasks' progress and the
/// daily energy gift, the days since the player registered (the carnival's open days), the carnival's time left
/// (seconds) and its tasks, and the owned heroes.
/// </summary>
public class GCEnterScene : Packet
{
	/// <summary>The most heroes the reply carries.</summary>
	public const int MAX_OWN_HEROES = 128;
	/// <summary>The most carnival tasks the reply carries.</summary>
	public const int MAX_FIESTA_TASKS = 256;

	byte m_Result;
	short m_nSceneID;
	uint m_Level;
	uint m_Physical;
	uint m_GuideStep;
	int m_VIPLevel;
	uint m_Gold;
	uint m_Diamond;
	uint m_ArenaCoin;
	uint m_MobaCoin;
	uint m_BloodCoin;
	uint m_TeamCoin;
	uint m_WorldbossCoin;
	uint m_ClanCoin;
	uint m_TopArenaCoin;
	uint m_ContestCoin;
	uint m_SkillPoint;
	uint m_VValue;
	uint m_UseCheerCount;
	/// <summary>
	/// Fixed at TaskProfile.MAX_DAILY_TASK entries with no count on the wire. Read and Write always
	/// move every entry, so both ends must agree on that constant.
	/// </summary>
	ushort[] m_DailyTaskData = new ushort[TaskProfile.MAX_DAILY_TASK];
	/// <summary>
	/// One instance is reused. Read fills it in place, and GetDailyEnergy hands on this same
	/// object.
	/// </summary>
	DAILY_ENERGY_DATA m_DailyEnergy = new DAILY_ENERGY_DATA ();
	ushort m_RegiestDays;
	uint m_FiestaLeftTime;
	short m_FiestaTaskCount;
	/// <summary>
	/// Starts empty so that Write and the getters work on a packet that was never read. Read
	/// replaces it with an array of exactly m_FiestaTaskCount entries.
	/// </summary>
	FIESTA_TASK_DATA[] m_FiestaTasks = new FIESTA_TASK_DATA[0];
	short m_HeroCount;
	/// <summary>
	/// Follows the same rule as the carnival tasks: it stays empty until Read sizes it to
	/// m_HeroCount.
	/// </summary>
	_HEROES_DB_LOAD[] m_Heroes = new _HEROES_DB_LOAD[0];

	/// <summary>
	/// Reads each field in the order Write writes it. The stream carries no tags, so the order
	/// here, in Write and on the sending side must stay the same, or every later value shifts.
	/// </summary>
	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Result);
		iStream.ReadInt16 (ref m_nSceneID);
		iStream.ReadUInt32 (ref m_Level);
		iStream.ReadUInt32 (ref m_Physical);
		iStream.ReadUInt32 (ref m_GuideStep);
		iStream.ReadInt32 (ref m_VIPLevel);
		iStream.ReadUInt32 (ref m_Gold);
		iStream.ReadUInt32 (ref m_Diamond);
		iStream.ReadUInt32 (ref m_ArenaCoin);
		iStream.ReadUInt32 (ref m_MobaCoin);
		iStream.ReadUInt32 (ref m_BloodCoin);
		iStream.ReadUInt32 (ref m_TeamCoin);
		iStream.ReadUInt32 (ref m_WorldbossCoin);
		iStream.ReadUInt32 (ref m_ClanCoin);
		iStream.ReadUInt32 (ref m_TopArenaCoin);
		iStream.ReadUInt32 (ref m_ContestCoin);
		iStream.ReadUInt32 (ref m_SkillPoint);
		iStream.ReadUInt32 (ref m_VValue);
		iStream.ReadUInt32 (ref m_UseCheerCount);
		for (int i = 0; i < m_DailyTaskData.Length; i++)
		{
			iStream.ReadUInt16 (ref m_DailyTaskData[i]);
		}
		m_DailyEnergy.Read (iStream);
		iStream.ReadUInt16 (ref m_RegiestDays);
		iStream.ReadUInt32 (ref m_FiestaLeftTime);
		iStream.ReadInt16 (ref m_FiestaTaskCount);
		// The array takes its length from the count just read. A count of 0 gives an empty array
		// and the loop reads nothing; otherwise a new element is made for each entry before its
		// own Read fills it.
		m_FiestaTasks = new FIESTA_TASK_DATA[m_FiestaTaskCount];
		for (int i = 0; i < m_FiestaTaskCount; i++)
		{
			m_FiestaTasks[i] = new FIESTA_TASK_DATA ();
			m_FiestaTasks[i].Read (iStream);
		}
		iStream.ReadInt16 (ref m_HeroCount);
		m_Heroes = new _HEROES_DB_LOAD[m_HeroCount];
		for (int i = 0; i < m_HeroCount; i++)
		{
			m_Heroes[i] = new _HEROES_DB_LOAD ();
			m_Heroes[i].Read (iStream);
		}
		return true;
	}

	/// <summary>
	/// Mirrors Read field for field. Both loops run on the stored counts, so each count must equal
	/// its array's length for the output to match what Read expects.
	/// </summary>
	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Result);
		oStream.WriteInt16 (m_nSceneID);
		oStream.WriteUInt32 (m_Level);
		oStream.WriteUInt32 (m_Physical);
		oStream.WriteUInt32 (m_GuideStep);
		oStream.WriteInt32 (m_VIPLevel);
		oStream.WriteUInt32 (m_Gold);
		oStream.WriteUInt32 (m_Diamond);
		oStream.WriteUInt32 (m_ArenaCoin);
		oStream.WriteUInt32 (m_MobaCoin);
		oStream.WriteUInt32 (m_BloodCoin);
		oStream.WriteUInt32 (m_TeamCoin);
		oStream.WriteUInt32 (m_WorldbossCoin);
		oStream.WriteUInt32 (m_ClanCoin);
		oStream.WriteUInt32 (m_TopArenaCoin);
		oStream.WriteUInt32 (m_ContestCoin);
		oStream.WriteUInt32 (m_SkillPoint);
		oStream.WriteUInt32 (m_VValue);
		oStream.WriteUInt32 (m_UseCheerCount);
		for (int i = 0; i < m_DailyTaskData.Length; i++)
		{
			oStream.WriteUInt16 (m_DailyTaskData[i]);
		}
		m_DailyEnergy.Write (oStream);
		oStream.WriteUInt16 (m_RegiestDays);
		oStream.WriteUInt32 (m_FiestaLeftTime);
		oStream.WriteInt16 (m_FiestaTaskCount);
		for (int i = 0; i < m_FiestaTaskCount; i++)
		{
			m_FiestaTasks[i].Write (oStream);
		}
		oStream.WriteInt16 (m_HeroCount);
		for (int i = 0; i < m_HeroCount; i++)
		{
			m_Heroes[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return GCEnterSceneHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_ENTER_SCENE;
	}

	public override uint GetPacketSize ()
	{
		// The fixed head is the result, scene ID, level, energy, guide step and VIP level. The
		// player data follows, then a 16-bit count and its carnival tasks, then a 16-bit count and
		// its heroes. For example, with 3 tasks and no heroes the tail is 2 × SIZE_INT16 + 3 ×
		// FIESTA_TASK_DATA.GetSize ().
		return (uint)(SIZE_UINT8 + SIZE_INT16 + SIZE_UINT32 * 3 + SIZE_INT32 + GetPlayerDataSize () + SIZE_INT16 + FIESTA_TASK_DATA.GetSize () * m_FiestaTaskCount + SIZE_INT16 + _HEROES_DB_LOAD.GetSize () * m_HeroCount);
	}

	/// <summary>The money, cheer, daily and carnival time part, between the VIP level and the carnival tasks.</summary>
	public static int GetPlayerDataSize ()
	{
		// The 14 unsigned 32-bit values are the 13 from gold through the cheer count plus the
		// carnival's time left. Then come the daily task array, the energy gift and the lone
		// 16-bit registered days. The carnival task count is counted outside this part.
		return SIZE_UINT32 * 14 + SIZE_UINT16 * (int)TaskProfile.MAX_DAILY_TASK + (int)DAILY_ENERGY_DATA.GetSize () + SIZE_UINT16;
	}

	/// <summary>
	/// Only the result and the scene ID have setters; every other value comes from Read alone.
	/// </summary>
	public byte GetResult () { return m_Result; }
	public void SetResult (byte result) { m_Result = result; }
	public short GetSceneID () { return m_nSceneID; }
	public void SetSceneID (short nSceneID) { m_nSceneID = nSceneID; }
	public uint GetLevel () { return m_Level; }
	public uint GetPhysical () { return m_Physical; }
	public uint GetGuideStep () { return m_GuideStep; }
	public int GetVIPLevel () { return m_VIPLevel; }
	public uint GetGold () { return m_Gold; }
	public uint GetDiamond () { return m_Diamond; }
	public uint GetArenaCoin () { return m_ArenaCoin; }
	public uint GetMobaCoin () { return m_MobaCoin; }
	public uint GetBloodCoin () { return m_BloodCoin; }
	public uint GetTeamCoin () { return m_TeamCoin; }
	public uint GetWorldbossCoin () { return m_WorldbossCoin; }
	public uint GetClanCoin () { return m_ClanCoin; }
	public uint GetTopArenaCoin () { return m_TopArenaCoin; }
	public uint GetContestCoin () { return m_ContestCoin; }
	public uint GetSkillPoint () { return m_SkillPoint; }
	public uint GetVValue () { return m_VValue; }
	public uint GetUseCheerCount () { return m_UseCheerCount; }
	/// <summary>
	/// Returns the packet's own array, which the handler passes to the task profile, so a change
	/// made through it also changes this packet.
	/// </summary>
	public ushort[] GetDailyTaskData () { return m_DailyTaskData; }
	public DAILY_ENERGY_DATA GetDailyEnergy () { return m_DailyEnergy; }
	public ushort GetRegiestDays () { return m_RegiestDays; }
	public uint GetFiestaLeftTime () { return m_FiestaLeftTime; }
	public short GetFiestaTaskCount () { return m_FiestaTaskCount; }
	/// <summary>
	/// After Read this array's length equals GetFiestaTaskCount, and the hero array's length equals
	/// GetHeroCount, so loops up to those counts stay in range.
	/// </summary>
	public FIESTA_TASK_DATA[] GetFiestaTasks () { return m_FiestaTasks; }
	public short GetHeroCount () { return m_HeroCount; }
	public _HEROES_DB_LOAD[] GetHeroes () { return m_Heroes; }
};
