/// <summary>
/// An attack on the player's tiles on its way: the attacker, the tile, when it arrives and its kind.
/// </summary>
public class WORLD_ATK_WARNING_INFO
{
	public long m_AttackerGuid;
	public int m_TileIndex;
	public uint m_ArriveTime;
	public uint m_Type;

	public static uint GetSize ()
	{
		return (uint)(8 + 4 + 4 + 4);
	}

	public void Read (SocketInputStream iStream)
	{
		iStream.ReadInt64 (ref m_AttackerGuid);
		iStream.ReadInt32 (ref m_TileIndex);
		iStream.ReadUInt32 (ref m_ArriveTime);
		iStream.ReadUInt32 (ref m_Type);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_AttackerGuid);
		oStream.WriteInt32 (m_TileIndex);
		oStream.WriteUInt32 (m_ArriveTime);
		oStream.WriteUInt32 (m_Type);
	}
}
