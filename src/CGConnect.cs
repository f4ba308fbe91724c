/// <summary>
/// First request on the game server: the player's GUID, the key the login server gave and the
/// account (a length byte and its bytes, at most 80).
/// </summary>
public class CGConnect : Packet
{
	public const int MAX_ACCOUNT_LEN = 80;

	long m_GUID;
	uint m_Key;
	byte[] m_Account = new byte[0];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadInt64 (ref m_GUID);
		iStream.ReadUInt32 (ref m_Key);
		m_Account = CLAskLogin.ReadText (iStream);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt64 (m_GUID);
		oStream.WriteUInt32 (m_Key);
		CLAskLogin.WriteText (oStream, m_Account);
		return true;
	}

	public override uint Execute ()
	{
		return CGConnectHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_CONNECT;
	}

	public override uint GetPacketSize ()
	{
		return (uint)(SIZE_INT64 + SIZE_UINT32 + SIZE_UINT8 + m_Account.Length);
	}

	public long GetGUID () { return m_GUID; }
	public void SetGUID (long guid) { m_GUID = guid; }
	public uint GetKey () { return m_Key; }
	public void SetKey (uint key) { m_Key = key; }
	public byte[] GetAccount () { return m_Account; }

	public void SetAccount (byte[] account)
	{
		int len = System.Array.IndexOf (account, (byte)0);
		m_Account = new byte[System.Math.Min (len < 0 ? account.Length : len, MAX_ACCOUNT_LEN)];
		System.Array.Copy (account, m_Account, m_Account.Length);
	}
};
