/// <summary>
/// A main task of the player (MAIN_TASK_DATA), pushed when it changes.
/// </summary>
public class GCMainTaskInfo : Packet
{
	/// <summary>
	/// One instance is reused. Read overwrites it, and GetTaskData hands this same object to the
	/// task profile.
	/// </summary>
	MAIN_TASK_DATA m_TaskData = new MAIN_TASK_DATA ();

	public override bool Read (SocketInputStream iStream)
	{
		m_TaskData.Read (iStream);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		m_TaskData.Write (oStream);
		return true;
	}

	public override uint Execute ()
	{
		return GCMainTaskInfoHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MAINTASKINFO;
	}

	public override uint GetPacketSize ()
	{
		// The size is fixed by MAIN_TASK_DATA, so every packet of this kind has the same length.
		return (uint)(MAIN_TASK_DATA.GetSize ());
	}

	public MAIN_TASK_DATA GetTaskData () { return m_TaskData; }
};
