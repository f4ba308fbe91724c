/*
 * Builds one world-log request that applies a single operation flag and main type to a list of log
 * pool indexes. Write and Read share one layout: the flag byte, the main-type byte, a count byte,
 * then one four-byte index per log. AddPoolIndex fills the list one index at a time and stops
 * growing it at MAX_INDEX_NUM. The factory uses that same cap to size the largest packet.
 */
using System.Collections.Generic;

/// <summary>
/// Acts on world logs (read, delete, lock, pick up): the WORLDLOG_OPERATE flag, the log main type,
/// then a count byte and the logs' pool indexes.
/// </summary>
public class CGWorldlogOperate : Packet
{
	/// <summary>
	/// Below the byte limit, so the written count always fits. Once the list holds 100 indexes,
	/// AddPoolIndex adds nothing.
	/// </summary>
	public const int MAX_INDEX_NUM = 100;

	byte m_Flag;
	byte m_MainType;
	List<int> m_PoolIndex = new List<int> ();

	public override bool Read (SocketInputStream iStream)
	{
		byte count = 0;
		iStream.ReadUInt8 (ref m_Flag);
		iStream.ReadUInt8 (ref m_MainType);
		iStream.ReadUInt8 (ref count);
		// Emptied first so a reused packet holds only the indexes of this read.
		m_PoolIndex.Clear ();
		for (int i = 0; i < count; i++)
		{
			int index = 0;
			iStream.ReadInt32 (ref index);
			m_PoolIndex.Add (index);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Flag);
		oStream.WriteUInt8 (m_MainType);
		// The count goes out as one byte ahead of the indexes. Read uses it to know how many ints
		// follow.
		oStream.WriteUInt8 ((byte)m_PoolIndex.Count);
		for (int i = 0; i < m_PoolIndex.Count; i++)
		{
			oStream.WriteInt32 (m_PoolIndex[i]);
		}
		return true;
	}

	public override uint Execute ()
	{
		return CGWorldlogOperateHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_WORLDLOG_OPERATE;
	}

	public override uint GetPacketSize ()
	{
		// Three header bytes plus four bytes per index. For example, five indexes give 3 ×
		// SIZE_UINT8 + 5 × SIZE_INT32.
		return (uint)(SIZE_UINT8 * 3 + SIZE_INT32 * m_PoolIndex.Count);
	}

	public void SetFlag (byte flag) { m_Flag = flag; }
	public byte GetFlag () { return m_Flag; }
	public void SetMainType (byte mainType) { m_MainType = mainType; }
	public byte GetMainType () { return m_MainType; }
	public int GetIndexCount () { return m_PoolIndex.Count; }

	public void AddPoolIndex (int poolIndex)
	{
		// A full list leaves the new index out without any error, so callers can check
		// GetIndexCount.
		if (m_PoolIndex.Count < MAX_INDEX_NUM)
		{
			m_PoolIndex.Add (poolIndex);
		}
	}
};
