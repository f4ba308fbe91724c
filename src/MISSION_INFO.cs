/// <summary>
/// A level (mission) of the player: its id, stars, wins and resets.
/// </summary>
public class MISSION_INFO
{
	public uint m_MissionID;
	public byte m_Star;
	public uint m_FininshCount;
	public uint m_ResetCount;

	public static uint GetSize ()
	{
		return (uint)(4 + 1 + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt32 (ref m_MissionID);
		iStream.ReadUInt8 (ref m_Star);
		iStream.ReadUInt32 (ref m_FininshCount);
		iStream.ReadUInt32 (ref m_ResetCount);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_MissionID);
		oStream.WriteUInt8 (m_Star);
		oStream.WriteUInt32 (m_FininshCount);
		oStream.WriteUInt32 (m_ResetCount);
	}

	/// <summary>The table row, attached by the profile when the data is stored.</summary>
	public RESINFO.LevelConfigData m_baseData;
}
