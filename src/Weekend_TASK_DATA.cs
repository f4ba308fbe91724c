/// <summary>
/// A weekend-activity task: its id, the activity and the progress.
/// </summary>
public class Weekend_TASK_DATA
{
	public ushort m_TaskID;
	public int m_Activity;
	public uint m_FininshCount;

	public static uint GetSize ()
	{
		return (uint)(2 + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt16 (ref m_TaskID);
		iStream.ReadInt32 (ref m_Activity);
		iStream.ReadUInt32 (ref m_FininshCount);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt16 (m_TaskID);
		oStream.WriteInt32 (m_Activity);
		oStream.WriteUInt32 (m_FininshCount);
	}

	/// <summary>The table row, attached by the profile when the data is stored.</summary>
	public RESINFO.AllConditionActivity m_baseData;
}
