/// <summary>
/// A weekend-activity task of the player (Weekend_TASK_DATA), pushed when it changes.
/// </summary>
public class GCWeekendTaskInfo : Packet
{
	/// <summary>
	/// Read fills this object as it was created, and GetTaskData returns this same instance.
	/// </summary>
	Weekend_TASK_DATA m_TaskData = new Weekend_TASK_DATA ();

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
		return GCWeekendTaskInfoHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_WEEKEND_TASK_INFO;
	}

	public override uint GetPacketSize ()
	{
		// The packet body is a single Weekend_TASK_DATA with nothing before it, so the packet's
		// size is that record's size.
		return (uint)(Weekend_TASK_DATA.GetSize ());
	}

	public Weekend_TASK_DATA GetTaskData () { return m_TaskData; }
};
