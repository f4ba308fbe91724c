/// <summary>
/// A hero's life left after blood-battle waves.
/// </summary>
public class HERO_BLOOD_INFO
{
	public short m_HeroID;
	public uint m_Blood;

	public static uint GetSize ()
	{
		return (uint)(2 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadInt16 (ref m_HeroID);
		iStream.ReadUInt32 (ref m_Blood);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt16 (m_HeroID);
		oStream.WriteUInt32 (m_Blood);
	}
}
