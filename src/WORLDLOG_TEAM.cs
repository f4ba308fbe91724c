/// <summary>One side of a world battle: the player, his castle and each hero's state and damage.</summary>
public class WORLDLOG_TEAM
{
	public const int MAX_HERO_NUM = 5;

	public long m_Guid;
	public int m_Icon;
	public byte m_Level;
	public uint m_HeroesPower;
	public uint m_CastleTile;
	/// <summary>
	/// Each of the five hero slots keeps its brief, damage, state, energy and cost at the same
	/// index.
	/// </summary>
	public HERO_BRIEF_INFO[] m_HeroBrief = new HERO_BRIEF_INFO[MAX_HERO_NUM];
	public uint[] m_HeroDamage = new uint[MAX_HERO_NUM];
	public byte[] m_HeroState = new byte[MAX_HERO_NUM];
	public byte[] m_Energy = new byte[MAX_HERO_NUM];
	public byte[] m_EnergyCost = new byte[MAX_HERO_NUM];

	public static uint GetSize ()
	{
		// The fixed fields take 8 + 4 + 1 + 4 + 4 = 21 bytes, and each of the five heroes adds a
		// brief, 4 damage bytes and 3 bytes for state, energy and cost; all five heroes are always
		// sent, since there is no count.
		return (uint)(8 + 4 + 1 + 4 + 4 + MAX_HERO_NUM * (HERO_BRIEF_INFO.GetSize () + 4 + 3));
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadInt64 (ref m_Guid);
		iStream.ReadInt32 (ref m_Icon);
		iStream.ReadUInt8 (ref m_Level);
		iStream.ReadUInt32 (ref m_HeroesPower);
		iStream.ReadUInt32 (ref m_CastleTile);
		// The fields are interleaved per hero as brief, damage, state, energy, cost, and Write
		// must use the same order.
		for (int i = 0; i < MAX_HERO_NUM; i++)
		{
			m_HeroBrief[i].Read (iStream);
			iStream.ReadUInt32 (ref m_HeroDamage[i]);
			iStream.ReadUInt8 (ref m_HeroState[i]);
			iStream.ReadUInt8 (ref m_Energy[i]);
			iStream.ReadUInt8 (ref m_EnergyCost[i]);
		}
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_Guid);
		oStream.WriteInt32 (m_Icon);
		oStream.WriteUInt8 (m_Level);
		oStream.WriteUInt32 (m_HeroesPower);
		oStream.WriteUInt32 (m_CastleTile);
		for (int i = 0; i < MAX_HERO_NUM; i++)
		{
			m_HeroBrief[i].Write (oStream);
			oStream.WriteUInt32 (m_HeroDamage[i]);
			oStream.WriteUInt8 (m_HeroState[i]);
			oStream.WriteUInt8 (m_Energy[i]);
			oStream.WriteUInt8 (m_EnergyCost[i]);
		}
	}
}
