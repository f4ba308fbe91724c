/// <summary>
/// Account check on the login server. The plain path sends account and password; the SDK paths
/// send a user id (and an SDK id). Each text goes as a length byte and its bytes.
/// </summary>
public class CLAskLogin : Packet
{
	/// <summary>
	/// Every setter passes its text through Clip, so each text holds at most 64 bytes. The
	/// factory's maximum packet size is built from this same limit.
	/// </summary>
	public const int MAX_TEXT_LEN = 64;

	byte[] m_Account = new byte[0];
	byte[] m_PassWord = new byte[0];
	byte[] m_UserID = new byte[0];
	byte[] m_SdkID = new byte[0];
	uint m_PlatformID;
	uint m_Version;

	/// <summary>
	/// The fields are read in the same order Write sends them. All four texts are always present,
	/// and an unused one arrives as a single zero length byte.
	/// </summary>
	public override bool Read (SocketInputStream iStream)
	{
		m_Account = ReadText (iStream);
		m_PassWord = ReadText (iStream);
		m_UserID = ReadText (iStream);
		m_SdkID = ReadText (iStream);
		iStream.ReadUInt32 (ref m_PlatformID);
		iStream.ReadUInt32 (ref m_Version);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		WriteText (oStream, m_Account);
		WriteText (oStream, m_PassWord);
		WriteText (oStream, m_UserID);
		WriteText (oStream, m_SdkID);
		oStream.WriteUInt32 (m_PlatformID);
		oStream.WriteUInt32 (m_Version);
		return true;
	}

	/// <summary>
	/// Reads one length byte, then exactly that many bytes. A length of 0 gives an empty array.
	/// </summary>
	public static byte[] ReadText (SocketInputStream iStream)
	{
		byte len = 0;
		iStream.ReadUInt8 (ref len);
		byte[] text = new byte[len];
		iStream.Read (text, len);
		return text;
	}

	public static void WriteText (SocketOutputStream oStream, byte[] text)
	{
		// The length is cast to a byte. This holds because Clip keeps every text within 64 bytes.
		oStream.WriteUInt8 ((byte)text.Length);
		oStream.Write (text, (uint)text.Length);
	}

	public override uint Execute ()
	{
		return CLAskLoginHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_CG.PACKET_CG_LOGIN;
	}

	public override uint GetPacketSize ()
	{
		// Each of the four texts adds one length byte plus its bytes, and the two uints add 8. For
		// example, a 5-byte account, an 8-byte password and empty user and SDK ids give 4 + 5 + 8
		// + 8 = 25.
		return (uint)(4 * SIZE_UINT8 + m_Account.Length + m_PassWord.Length + m_UserID.Length + m_SdkID.Length + SIZE_UINT32 * 2);
	}

	/// <summary>
	/// Keeps only the first 64 bytes, so a 70-byte input becomes 64 bytes. Shorter input is copied
	/// whole.
	/// </summary>
	static byte[] Clip (byte[] text)
	{
		int len = System.Math.Min (text.Length, MAX_TEXT_LEN);
		byte[] ret = new byte[len];
		System.Array.Copy (text, ret, len);
		return ret;
	}

	public byte[] GetAccount () { return m_Account; }
	public void SetAccount (byte[] account) { m_Account = Clip (account); }
	public byte[] GetPassWord () { return m_PassWord; }
	public void SetPassWord (byte[] password) { m_PassWord = Clip (password); }
	public byte[] GetUserID () { return m_UserID; }
	public void SetUserID (byte[] userID) { m_UserID = Clip (userID); }
	public byte[] GetSdkID () { return m_SdkID; }
	public void SetSdkID (byte[] sdkID) { m_SdkID = Clip (sdkID); }
	public uint GetPlatformID () { return m_PlatformID; }
	public void SetPlatformID (uint platformID) { m_PlatformID = platformID; }
	public uint GetVersion () { return m_Version; }
	public void SetVersion (uint version) { m_Version = version; }
};
