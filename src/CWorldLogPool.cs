using System.Collections.Generic;

/// <summary>
/// The player's world battle / event reports. Records of one event (same tile and time, e.g. the
/// rounds of a king battle) form a group; the battle-log screen lists the groups.
/// </summary>
public class CWorldLogPool
{
	List<List<WORLDLOG_INFO>> m_Logs = new List<List<WORLDLOG_INFO>> ();

	public void Clear ()
	{
		m_Logs.Clear ();
	}

	/// <summary>Adds a record, replacing one with the same pool index in its group.</summary>
	public void AddWorldLog (WORLDLOG_INFO info)
	{
		foreach (List<WORLDLOG_INFO> old in m_Logs)
		{
			int i = old.FindIndex (l => l.m_nPoolIndex == info.m_nPoolIndex);
			if (i >= 0)
			{
				old[i] = info;
				return;
			}
		}
		List<WORLDLOG_INFO> group = m_Logs.Find (g => g[0].m_TileIndex == info.m_TileIndex && g[0].m_Time == info.m_Time);
		if (group == null)
		{
			group = new List<WORLDLOG_INFO> ();
			m_Logs.Add (group);
		}
		group.Add (info);
	}

	public int GetWorldLogCount ()
	{
		return m_Logs.Count;
	}

	public List<WORLDLOG_INFO> GetWorldLog (uint index)
	{
		return index < m_Logs.Count ? m_Logs[(int)index] : null;
	}

	/// <summary>Removes the log (the whole group) that holds the record of this pool index.</summary>
	public void RemoveWorldLog (int poolIndex)
	{
		m_Logs.RemoveAll (g => g.Exists (l => l.m_nPoolIndex == poolIndex));
	}
}
