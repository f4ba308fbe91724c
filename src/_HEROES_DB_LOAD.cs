/// <summary>
/// A hero as the server stores it: level, experience, grade, stars, power, skills, the six equipment slots
/// and its energy (the points, the seconds a point takes to recover, the seconds left of the running one).
/// </summary>
public class _HEROES_DB_LOAD
{
	/// <summary>
	/// The fields are listed in wire order, and GetSize, Read and Write all follow that order.
	/// m_GUID is created with the object and comes first, so Read fills it in place before the
	/// 32-bit level.
	/// </summary>
	public HERO_GUID_t m_GUID = new HERO_GUID_t ();
	public int m_Level;
	public int m_Exp;
	/// <summary>
	/// Grade, star and step star are 16-bit on the wire, between the 32-bit exp and power.
	/// </summary>
	public short m_Grade;
	public short m_Star;
	public short m_StepStar;
	public int m_Power;
	public int m_DefendNum;
	public int m_Skill1Level;
	public int m_Skill2Level;
	public int m_Skill3Level;
	public int m_Skill4Level;
	/// <summary>
	/// Each equipment slot is three 16-bit values (id, star, exp), for six slots. Any of these
	/// values above 32767 cannot be held.
	/// </summary>
	public short m_Equip1Id;
	public short m_Equip1Star;
	public short m_Equip1Exp;
	public short m_Equip2Id;
	public short m_Equip2Star;
	public short m_Equip2Exp;
	public short m_Equip3Id;
	public short m_Equip3Star;
	public short m_Equip3Exp;
	public short m_Equip4Id;
	public short m_Equip4Star;
	public short m_Equip4Exp;
	public short m_Equip5Id;
	public short m_Equip5Star;
	public short m_Equip5Exp;
	public short m_Equip6Id;
	public short m_Equip6Star;
	public short m_Equip6Exp;
	public int m_Energy;
	public int m_EnergyRecoverSpeed;
	public int m_EnergyTime;

	/// <summary>
	/// The size is the GUID's size plus 86 bytes: 8 for level and exp, 6 for the three shorts, 24
	/// for power, defend count and four skill levels, 36 for the eighteen equipment shorts and 12
	/// for the three energy ints.
	/// </summary>
	public static uint GetSize ()
	{
		return (uint)(HERO_GUID_t.GetSize () + 4 + 4 + 2 + 2 + 2 + 4 + 4 + 4 + 4 + 4 + 4 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 2 + 4 + 4 + 4);
	}

	/// <summary>
	/// Reads each field by ref in declaration order. If a field is added, moved or resized without
	/// the same change to Write and GetSize, every later field is read from the wrong offset.
	/// </summary>
	public void Read (SocketInputStream iStream)
	{
		m_GUID.Read (iStream);
		iStream.ReadInt32 (ref m_Level);
		iStream.ReadInt32 (ref m_Exp);
		iStream.ReadInt16 (ref m_Grade);
		iStream.ReadInt16 (ref m_Star);
		iStream.ReadInt16 (ref m_StepStar);
		iStream.ReadInt32 (ref m_Power);
		iStream.ReadInt32 (ref m_DefendNum);
		iStream.ReadInt32 (ref m_Skill1Level);
		iStream.ReadInt32 (ref m_Skill2Level);
		iStream.ReadInt32 (ref m_Skill3Level);
		iStream.ReadInt32 (ref m_Skill4Level);
		iStream.ReadInt16 (ref m_Equip1Id);
		iStream.ReadInt16 (ref m_Equip1Star);
		iStream.ReadInt16 (ref m_Equip1Exp);
		iStream.ReadInt16 (ref m_Equip2Id);
		iStream.ReadInt16 (ref m_Equip2Star);
		iStream.ReadInt16 (ref m_Equip2Exp);
		iStream.ReadInt16 (ref m_Equip3Id);
		iStream.ReadInt16 (ref m_Equip3Star);
		iStream.ReadInt16 (ref m_Equip3Exp);
		iStream.ReadInt16 (ref m_Equip4Id);
		iStream.ReadInt16 (ref m_Equip4Star);
		iStream.ReadInt16 (ref m_Equip4Exp);
		iStream.ReadInt16 (ref m_Equip5Id);
		iStream.ReadInt16 (ref m_Equip5Star);
		iStream.ReadInt16 (ref m_Equip5Exp);
		iStream.ReadInt16 (ref m_Equip6Id);
		iStream.ReadInt16 (ref m_Equip6Star);
		iStream.ReadInt16 (ref m_Equip6Exp);
		iStream.ReadInt32 (ref m_Energy);
		iStream.ReadInt32 (ref m_EnergyRecoverSpeed);
		iStream.ReadInt32 (ref m_EnergyTime);
	}

	/// <summary>
	/// Mirrors Read field for field, so a hero written here reads back unchanged. The stream then
	/// holds exactly GetSize() bytes for it.
	/// </summary>
	public void Write (SocketOutputStream oStream)
	{
		m_GUID.Write (oStream);
		oStream.WriteInt32 (m_Level);
		oStream.WriteInt32 (m_Exp);
		oStream.WriteInt16 (m_Grade);
		oStream.WriteInt16 (m_Star);
		oStream.WriteInt16 (m_StepStar);
		oStream.WriteInt32 (m_Power);
		oStream.WriteInt32 (m_DefendNum);
		oStream.WriteInt32 (m_Skill1Level);
		oStream.WriteInt32 (m_Skill2Level);
		oStream.WriteInt32 (m_Skill3Level);
		oStream.WriteInt32 (m_Skill4Level);
		oStream.WriteInt16 (m_Equip1Id);
		oStream.WriteInt16 (m_Equip1Star);
		oStream.WriteInt16 (m_Equip1Exp);
		oStream.WriteInt16 (m_Equip2Id);
		oStream.WriteInt16 (m_Equip2Star);
		oStream.WriteInt16 (m_Equip2Exp);
		oStream.WriteInt16 (m_Equip3Id);
		oStream.WriteInt16 (m_Equip3Star);
		oStream.WriteInt16 (m_Equip3Exp);
		oStream.WriteInt16 (m_Equip4Id);
		oStream.WriteInt16 (m_Equip4Star);
		oStream.WriteInt16 (m_Equip4Exp);
		oStream.WriteInt16 (m_Equip5Id);
		oStream.WriteInt16 (m_Equip5Star);
		oStream.WriteInt16 (m_Equip5Exp);
		oStream.WriteInt16 (m_Equip6Id);
		oStream.WriteInt16 (m_Equip6Star);
		oStream.WriteInt16 (m_Equip6Exp);
		oStream.WriteInt32 (m_Energy);
		oStream.WriteInt32 (m_EnergyRecoverSpeed);
		oStream.WriteInt32 (m_EnergyTime);
	}
}
