using System;

/// <summary>A daily energy gift: its task, how often it was taken, the seconds until the next one and when that is.</summary>
public class DAILY_ENERGY_DATA
{
	public ushort m_TaskID;
	public byte m_RewardCount;
	public uint m_RemainTime;

	/// <summary>Client side: the moment the gift can be taken, from m_RemainTime when it arrives.</summary>
	public DateTime m_TargetTime;

	public static uint GetSize ()
	{
		return 2 + 1 + 4;
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt16 (ref m_TaskID);
		iStream.ReadUInt8 (ref m_RewardCount);
		iStream.ReadUInt32 (ref m_RemainTime);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt16 (m_TaskID);
		oStream.WriteUInt8 (m_RewardCount);
		oStream.WriteUInt32 (m_RemainTime);
	}
}
