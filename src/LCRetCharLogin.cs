/// <summary>
/// Login server's answer to the account check: the result and, on success, the game server to go
/// to (address, port, key), the account and the player's GUID.
/// </summary>
public class LCRetCharLogin : Packet
{
	/// <summary>
	/// Width of the fixed server address field; SetServerIP fills a fresh array of this size but
	/// copies at most IP_SIZE - 1 bytes, so the last byte is always zero.
	/// </summary>
	public const int IP_SIZE = 24;

	byte m_Result;
	byte[] m_ServerIP = new byte[IP_SIZE];
	uint m_ServerPort;
	uint m_UserKey;
	/// <summary>
	/// Starts empty so GetPacketSize can be computed before Read or SetAccount has run.
	/// </summary>
	byte[] m_Account = new byte[0];
	long m_PlayerGUID;

	/// <summary>
	/// Field order must match Write and GetPacketSize: result, the 24-byte address, port, user key,
	/// account text, then the 64-bit GUID.
	/// </summary>
	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Result);
		iStream.Read (m_ServerIP, IP_SIZE);
		iStream.ReadUInt32 (ref m_ServerPort);
		iStream.ReadUInt32 (ref m_UserKey);
		m_Account = CLAskLogin.ReadText (iStream);
		iStream.ReadInt64 (ref m_PlayerGUID);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Result);
		oStream.Write (m_ServerIP, IP_SIZE);
		oStream.WriteUInt32 (m_ServerPort);
		oStream.WriteUInt32 (m_UserKey);
		CLAskLogin.WriteText (oStream, m_Account);
		oStream.WriteInt64 (m_PlayerGUID);
		return true;
	}

	public override uint Execute ()
	{
		return LCRetCharLoginHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_LC_RETCHARLOGIN;
	}

	public override uint GetPacketSize ()
	{
		// Example: a 5-byte account gives 1 + 24 + 4*2 + 1 + 5 + 8 = 47 bytes.
		return (uint)(SIZE_UINT8 + IP_SIZE + SIZE_UINT32 * 2 + SIZE_UINT8 + m_Account.Length + SIZE_INT64);
	}

	/// <summary>
	/// The raw byte is cast with no range check, so a value outside ASKCHARLOGIN_RESULT passes
	/// through unchanged.
	/// </summary>
	public ASKCHARLOGIN_RESULT GetResult () { return (ASKCHARLOGIN_RESULT)m_Result; }
	public void SetResult (ASKCHARLOGIN_RESULT result) { m_Result = (byte)result; }
	public byte[] GetServerIP () { return m_ServerIP; }

	public void SetServerIP (byte[] ip)
	{
		m_ServerIP = new byte[IP_SIZE];
		// A 30-byte ip copies only 23 bytes; a 10-byte ip copies 10 and leaves the rest zero.
		System.Array.Copy (ip, m_ServerIP, System.Math.Min (ip.Length, IP_SIZE - 1));
	}

	public uint GetServerPort () { return m_ServerPort; }
	public void SetServerPort (uint port) { m_ServerPort = port; }
	public uint GetUserKey () { return m_UserKey; }
	public void SetUserKey (uint key) { m_UserKey = key; }
	public byte[] GetAccount () { return m_Account; }

	public void SetAccount (byte[] account)
	{
		// An account longer than CLAskLogin.MAX_TEXT_LEN is cut without error, which keeps the
		// packet within the factory's maximum size.
		m_Account = new byte[System.Math.Min (account.Length, CLAskLogin.MAX_TEXT_LEN)];
		System.Array.Copy (account, m_Account, m_Account.Length);
	}

	public long GetPlayerGUID () { return m_PlayerGUID; }
	public void SetPlayerGUID (long guid) { m_PlayerGUID = guid; }
};
