/// <summary>
/// Sets the blood-copy line-up of a difficulty: the difficulty, a count byte and the heroes' GUIDs.
/// </summary>
public class CGSetBloodForm : Packet
{
	/// <summary>
	/// SetHeroIds trims lists to this count. The factory also uses it to size the largest packet it
	/// builds for.
	/// </summary>
	public const int MAX_HERO_NUM = 5;

	byte m_Difficulty;
	/// <summary>
	/// An empty array by default, so writing or sizing a fresh packet sends a count of zero and no
	/// GUIDs.
	/// </summary>
	HERO_GUID_t[] m_HeroIds = new HERO_GUID_t[0];

	public override bool Read (SocketInputStream iStream)
	{
		byte count = 0;
		iStream.ReadUInt8 (ref m_Difficulty);
		iStream.ReadUInt8 (ref count);
		// The count byte alone decides how many GUIDs are read, from 0 to 255. Any list held
		// before is dropped.
		m_HeroIds = new HERO_GUID_t[count];
		for (int i = 0; i < count; i++)
		{
			m_HeroIds[i] = new HERO_GUID_t ();
			m_HeroIds[i].Read (iStream);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Difficulty);
		// One count byte, then each GUID in order. Read expects this same layout.
		oStream.WriteUInt8 ((byte)m_HeroIds.Length);
		for (int i = 0; i < m_HeroIds.Length; i++)
		{
			m_HeroIds[i].Write (oStream);
		}
		return true;
	}

	public override uint Execute ()
	{
		return CGSetBloodFormHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_SET_BLOOD_FORM;
	}

	public override uint GetPacketSize ()
	{
		// Difficulty byte and count byte, plus HERO_GUID_t.GetSize() for each hero. An empty
		// line-up is just the two bytes.
		return (uint)(SIZE_UINT8 * 2 + HERO_GUID_t.GetSize () * m_HeroIds.Length);
	}

	public void SetDifficulty (byte difficulty) { m_Difficulty = difficulty; }
	public byte GetDifficulty () { return m_Difficulty; }
	public HERO_GUID_t[] GetHeroIds () { return m_HeroIds; }

	public void SetHeroIds (HERO_GUID_t[] heroIds)
	{
		// Builds a new array of at most MAX_HERO_NUM entries from the front of the given one. Six
		// heroes give five; four stay four.
		m_HeroIds = new HERO_GUID_t[System.Math.Min (heroIds.Length, MAX_HERO_NUM)];
		System.Array.Copy (heroIds, m_HeroIds, m_HeroIds.Length);
	}
};
