/// <summary>
/// A march on the world map: its kind, the tiles it goes from and to, and its start, length and end (s).
/// </summary>
public class WORLD_EXPEDITION_SC
{
	public byte m_Type;
	public int m_SourceTileIndex;
	public int m_TargetTileIndex;
	public uint m_StartTime;
	public uint m_TotalTime;
	public uint m_EndTime;

	public static uint GetSize ()
	{
		return (uint)(1 + 4 + 4 + 4 + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Type);
		iStream.ReadInt32 (ref m_SourceTileIndex);
		iStream.ReadInt32 (ref m_TargetTileIndex);
		iStream.ReadUInt32 (ref m_StartTime);
		iStream.ReadUInt32 (ref m_TotalTime);
		iStream.ReadUInt32 (ref m_EndTime);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Type);
		oStream.WriteInt32 (m_SourceTileIndex);
		oStream.WriteInt32 (m_TargetTileIndex);
		oStream.WriteUInt32 (m_StartTime);
		oStream.WriteUInt32 (m_TotalTime);
		oStream.WriteUInt32 (m_EndTime);
	}
}
