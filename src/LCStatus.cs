/// <summary>
/// Login server's status push: normal, or waiting in the queue with the player's place in it.
/// </summary>
public class LCStatus : Packet
{
	byte m_ClientStatus;
	int m_TurnNumber;

	/// <summary>
	/// The status byte comes first and the 32-bit turn number second; the turn number is read
	/// whatever the status is.
	/// </summary>
	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_ClientStatus);
		iStream.ReadInt32 (ref m_TurnNumber);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_ClientStatus);
		oStream.WriteInt32 (m_TurnNumber);
		return true;
	}

	public override uint Execute ()
	{
		return LCStatusHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_LC_STATUS;
	}

	public override uint GetPacketSize ()
	{
		// A fixed 1 + 4 = 5 bytes, the same value the factory gives as its maximum, so both must
		// be updated together.
		return SIZE_UINT8 + SIZE_INT32;
	}

	/// <summary>
	/// The byte is cast to CLIENT_TURN_STATUS with no range check.
	/// </summary>
	public CLIENT_TURN_STATUS GetClientStatus () { return (CLIENT_TURN_STATUS)m_ClientStatus; }
	public void SetClientStatus (CLIENT_TURN_STATUS status) { m_ClientStatus = (byte)status; }
	public int GetTurnNumber () { return m_TurnNumber; }
	public void SetTurnNumber (int number) { m_TurnNumber = number; }
};
