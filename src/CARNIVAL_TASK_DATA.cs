/// <summary>
/// A seven-day carnival task: its id and progress.
/// </summary>
public class CARNIVAL_TASK_DATA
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
	public RESINFO.Happy7Day m_baseData;
}
