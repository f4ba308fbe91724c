/// <summary>
/// A newcomer-carnival task: its id, progress and whether its reward was taken.
/// </summary>
public class FIESTA_TASK_DATA
{
	public ushort m_TaskID;
	public uint m_FininshCount;
	public byte m_bRewarded;

	public static uint GetSize ()
	{
		return (uint)(2 + 4 + 1);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt16 (ref m_TaskID);
		iStream.ReadUInt32 (ref m_FininshCount);
		iStream.ReadUInt8 (ref m_bRewarded);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt16 (m_TaskID);
		oStream.WriteUInt32 (m_FininshCount);
		oStream.WriteUInt8 (m_bRewarded);
	}

	/// <summary>The table row, attached by the profile when the data is stored.</summary>
	public RESINFO.FreshmanCarnival m_baseData;

	public bool IsRewarded ()
	{
		return m_bRewarded != 0;
	}
}
