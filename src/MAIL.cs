/// <summary>One mail: its pool index on the server, flag (0 = unread), time, sender and text.</summary>
public class MAIL
{
	/// <summary>
	/// Caps the mail text length that GetMaxSize allows for.
	/// </summary>
	public const int MAX_TEXT_LEN = 255;

	public int m_nPoolIndex;
	public byte m_Flag;
	public uint m_Time;
	public byte[] m_SourName = new byte[0];
	public byte[] m_Text = new byte[0];

	/// <summary>
	/// Each text has one byte counted before it; a 6-byte sender and 20-byte text give
	/// 4+1+4+1+6+1+20 = 37.
	/// </summary>
	public uint GetSize ()
	{
		return (uint)(4 + 1 + 4 + 1 + m_SourName.Length + 1 + m_Text.Length);
	}

	public static uint GetMaxSize ()
	{
		// The largest mail, with a sender of UserDefine.ROLE_NAME_MAX_LEN bytes and a text of
		// MAX_TEXT_LEN bytes.
		return 4 + 1 + 4 + 1 + UserDefine.ROLE_NAME_MAX_LEN + 1 + MAX_TEXT_LEN;
	}

	public void Read (SocketInputStream iStream)
	{
		// Read order must mirror Write: pool index, flag, time, sender, then text.
		iStream.ReadInt32 (ref m_nPoolIndex);
		iStream.ReadUInt8 (ref m_Flag);
		iStream.ReadUInt32 (ref m_Time);
		m_SourName = CLAskLogin.ReadText (iStream);
		m_Text = CLAskLogin.ReadText (iStream);
	}

	public void Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 (m_nPoolIndex);
		oStream.WriteUInt8 (m_Flag);
		oStream.WriteUInt32 (m_Time);
		CLAskLogin.WriteText (oStream, m_SourName);
		CLAskLogin.WriteText (oStream, m_Text);
	}
}
