/// <summary>
/// A main task: its id and progress.
/// </summary>
public class MAIN_TASK_DATA
{
	public ushort m_TaskID;
	public uint m_FininshCount;

	public static uint GetSize ()
	{
		return (uint)(2 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt16 (ref m_TaskID);
		iStream.ReadUInt32 (ref m_FininshCount);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt16 (m_TaskID);
		oStream.WriteUInt32 (m_FininshCount);
	}

	/// <summary>The table row, attached by the profile when the data is stored.</summary>
	public RESINFO.NormalTaskData m_baseData;
}
