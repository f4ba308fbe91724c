/// <summary>
/// Game server's answer to CGEnterScene: a result byte (0 = entered) and the scene ID, then the
/// player's own data: level, energy (stamina), the saved guide step, the VIP level and the owned heroes.
/// </summary>
public class GCEnterScene : Packet
{
	/// <summary>The most heroes the reply carries.</summary>
	public const int MAX_OWN_HEROES = 128;

	byte m_Result;
	short m_nSceneID;
	uint m_Level;
	uint m_Physical;
	uint m_GuideStep;
	int m_VIPLevel;
	short m_HeroCount;
	_HEROES_DB_LOAD[] m_Heroes = new _HEROES_DB_LOAD[0];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Result);
		iStream.ReadInt16 (ref m_nSceneID);
		iStream.ReadUInt32 (ref m_Level);
		iStream.ReadUInt32 (ref m_Physical);
		iStream.ReadUInt32 (ref m_GuideStep);
		iStream.ReadInt32 (ref m_VIPLevel);
		iStream.ReadInt16 (ref m_HeroCount);
		m_Heroes = new _HEROES_DB_LOAD[m_HeroCount];
		for (int i = 0; i < m_HeroCount; i++)
		{
			m_Heroes[i] = new _HEROES_DB_LOAD ();
			m_Heroes[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Result);
		oStream.WriteInt16 (m_nSceneID);
		oStream.WriteUInt32 (m_Level);
		oStream.WriteUInt32 (m_Physical);
		oStream.WriteUInt32 (m_GuideStep);
		oStream.WriteInt32 (m_VIPLevel);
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
		return (uint)(SIZE_UINT8 + SIZE_INT16 + SIZE_UINT32 * 3 + SIZE_INT32 + SIZE_INT16 + _HEROES_DB_LOAD.GetSize () * m_HeroCount);
	}

	public byte GetResult () { return m_Result; }
	public void SetResult (byte result) { m_Result = result; }
	public short GetSceneID () { return m_nSceneID; }
	public void SetSceneID (short nSceneID) { m_nSceneID = nSceneID; }
	public uint GetLevel () { return m_Level; }
	public uint GetPhysical () { return m_Physical; }
	public uint GetGuideStep () { return m_GuideStep; }
	public int GetVIPLevel () { return m_VIPLevel; }
	public short GetHeroCount () { return m_HeroCount; }
	public _HEROES_DB_LOAD[] GetHeroes () { return m_Heroes; }
};
