/// <summary>
/// Answer to CGMissionSubmit: the claim's type (ENUM_TASK_TYPE), the task id as sent, and the
/// result (0 = the reward was given).
/// </summary>
public class GCMissionSubmitRet : Packet
{
	byte m_Type;
	uint m_TaskID;
	byte m_Result;

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Type);
		iStream.ReadUInt32 (ref m_TaskID);
		iStream.ReadUInt8 (ref m_Result);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Type);
		oStream.WriteUInt32 (m_TaskID);
		oStream.WriteUInt8 (m_Result);
		return true;
	}

	public override uint Execute ()
	{
		return GCMissionSubmitRetHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MISSION_SUBMIT_RET;
	}

	public override uint GetPacketSize ()
	{
		return (uint)(1 + 4 + 1);
	}

	public byte GetMissionType () { return m_Type; }
	public uint GetTaskID () { return m_TaskID; }
	public byte GetResult () { return m_Result; }
};
