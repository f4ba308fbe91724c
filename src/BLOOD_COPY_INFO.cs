/// <summary>
/// The state of a blood-battle difficulty: the wave reached, whether it is cleared and the resets used.
/// </summary>
public class BLOOD_COPY_INFO
{
	public byte m_Difficulty;
	public byte m_Wave;
	public byte m_Cleared;
	public byte m_ResetCount;

	public static uint GetSize ()
	{
		return (uint)(1 + 1 + 1 + 1);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Difficulty);
		iStream.ReadUInt8 (ref m_Wave);
		iStream.ReadUInt8 (ref m_Cleared);
		iStream.ReadUInt8 (ref m_ResetCount);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Difficulty);
		oStream.WriteUInt8 (m_Wave);
		oStream.WriteUInt8 (m_Cleared);
		oStream.WriteUInt8 (m_ResetCount);
	}
}
