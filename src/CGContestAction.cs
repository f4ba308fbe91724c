/// <summary>
/// Sends a contest action byte followed by a payload that depends on it. Action 3 carries a 15-byte
/// form, action 4 carries a one-byte cheer index, and any other action carries nothing more. Read,
/// Write and GetPacketSize branch on the action in the same way.
/// </summary>
public class CGContestAction : Packet
{
	byte m_ContestAction;
	byte[] m_ContestForm;
	byte m_CheerIndex;

	public CGContestAction ()
	{
		// Preallocated at the fixed 15-byte form length, so Read for action 3 has room to fill.
		m_ContestForm = new byte [15];
	}

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_ContestAction);
		if (m_ContestAction == 3) {
			iStream.Read (m_ContestForm, 15);
		} else if (m_ContestAction == 4) {
			iStream.ReadUInt8 (ref m_CheerIndex);   
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_ContestAction);
		if (m_ContestAction == 3) {
			oStream.Write (m_ContestForm, 15);
		} else if (m_ContestAction == 4) {
			oStream.WriteUInt8 (m_CheerIndex);
		}
		return true;
	}

	public override uint Execute ()
	{
		return (ushort)CGContestActionHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_CONTEST_ACTION;
	}

	public override uint GetPacketSize ()
	{
		// Action 3 gives 1 + 15 = 16 bytes, action 4 gives 2, and any other action gives 1.
		uint ret = SIZE_UINT8;
		if (m_ContestAction == 3) {
			ret += 15;
		} else if (m_ContestAction == 4) {
			ret += SIZE_UINT8;
		}
		return ret;
	}

	public void SetContestAction (byte action)
	{
		m_ContestAction = action;
	}

	public byte GetContestAction ()
	{
		return m_ContestAction;
	}

	public void SetContestForm (byte[] contestForm)
	{
		// Stores the caller's array itself rather than a copy. Write takes 15 bytes from it for
		// action 3.
		m_ContestForm = contestForm;
	}

	public void SetCheerIndex (byte index)
	{
		m_CheerIndex = index;
	}

	public byte GetCheerIndex ()
	{
		return m_CheerIndex;
	}
};
