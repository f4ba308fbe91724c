/// <summary>
/// Sends an expedition to a world tile (plunder, collect, guild boss, assistance): the type, the
/// tile, the team number and its five hero ids, then the three heroes of a wild tile's team.
/// </summary>
public class CGWorldExpedAct : Packet
{
	/// <summary>
	/// Serializes an expedition request at a fixed size. Write sends the type, the tile index, the
	/// team byte, five hero id bytes and then three HERO_BRIEF_INFO records, and Read takes them
	/// back in that order. GetPacketSize adds up the same widths. The setters fill the fields
	/// before the packet is sent.
	/// </summary>
	public const int MAX_HERO_NUM = 5;
	public const int MAX_ACTIVITY_HERO_NUM = 3;

	int m_Type;
	int m_TileIndex;
	byte m_TeamIndex;
	/// <summary>
	/// Always five bytes on the wire. setHeros copies at most five, and any slot it does not reach
	/// keeps its old value, which is zero on a new packet.
	/// </summary>
	byte[] m_HeroIds = new byte[MAX_HERO_NUM];
	HERO_BRIEF_INFO[] m_ActivityHeroes = new HERO_BRIEF_INFO[MAX_ACTIVITY_HERO_NUM];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadInt32 (ref m_Type);
		iStream.ReadInt32 (ref m_TileIndex);
		iStream.ReadUInt8 (ref m_TeamIndex);
		iStream.Read (m_HeroIds, MAX_HERO_NUM);
		for (int i = 0; i < MAX_ACTIVITY_HERO_NUM; i++)
		{
			m_ActivityHeroes[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (m_Type);
		oStream.WriteInt32 (m_TileIndex);
		oStream.WriteUInt8 (m_TeamIndex);
		oStream.Write (m_HeroIds, MAX_HERO_NUM);
		for (int i = 0; i < MAX_ACTIVITY_HERO_NUM; i++)
		{
			m_ActivityHeroes[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return CGWorldExpedActHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_WORLD_EXPED_ACT;
	}

	public override uint GetPacketSize ()
	{
		// Two ints, one byte and five hero bytes make 4*2 + 1 + 5 = 14 bytes, plus three hero
		// records.
		return (uint)(SIZE_INT32 * 2 + SIZE_UINT8 + MAX_HERO_NUM + HERO_BRIEF_INFO.GetSize () * MAX_ACTIVITY_HERO_NUM);
	}

	public void setType (int type) { m_Type = type; }
	public void setTileIndex (int index) { m_TileIndex = index; }

	public void setHeros (int teamIndex, byte[] heroIds)
	{
		m_TeamIndex = (byte)teamIndex;
		System.Array.Copy (heroIds, m_HeroIds, System.Math.Min (heroIds.Length, MAX_HERO_NUM));
	}

	public void setActivityHero (uint index, HERO_BRIEF_INFO info)
	{
		// An index of three or more is ignored without notice.
		if (index < MAX_ACTIVITY_HERO_NUM)
		{
			m_ActivityHeroes[index] = info;
		}
	}
};
