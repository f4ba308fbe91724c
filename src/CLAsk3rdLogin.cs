/// <summary>
/// First login through the A8 SDK: version, platform and the SDK's token (a 2-byte length and its
/// bytes). It passes the login gate under the same ID as CLAskLogin.
/// </summary>
public class CLAsk3rdLogin : Packet
{
	public const int MAX_TOKEN_LEN = 1024;

	uint m_Version;
	uint m_PlatformID;
	byte[] m_Token = new byte[0];

	public override bool Read (SocketInputStream iStream)
	{
		ushort len = 0;
		iStream.ReadUInt32 (ref m_Version);
		iStream.ReadUInt32 (ref m_PlatformID);
		iStream.ReadUInt16 (ref len);
		m_Token = new byte[len];
		iStream.Read (m_Token, len);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt32 (m_Version);
		oStream.WriteUInt32 (m_PlatformID);
		oStream.WriteUInt16 ((ushort)m_Token.Length);
		oStream.Write (m_Token, (uint)m_Token.Length);
		return true;
	}

	public override uint Execute ()
	{
		return CLAsk3rdLoginHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_CG.PACKET_CG_LOGIN;
	}

	public override uint GetPacketSize ()
	{
		return (uint)(SIZE_UINT32 * 2 + SIZE_UINT16 + m_Token.Length);
	}

	public void SetVersion (uint version) { m_Version = version; }
	public void SetPlatformID (uint platformID) { m_PlatformID = platformID; }

	public void SetToken (byte[] token)
	{
		m_Token = new byte[System.Math.Min (token.Length, MAX_TOKEN_LEN)];
		System.Array.Copy (token, m_Token, m_Token.Length);
	}
};
