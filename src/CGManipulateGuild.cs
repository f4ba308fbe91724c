/// <summary>
/// Sends one guild operation: the operation as a 32-bit int, a player guid, a uint parameter, a
/// guid parameter, then three length-prefixed texts. Each text has a 256-byte buffer and a length
/// byte, and its setter copies bytes in. A zero length writes only the length byte. Read and Write
/// use the same order, and GetPacketSize sums the same fields.
/// </summary>
public class CGManipulateGuild : Packet
{
	ENUM_MANIPULATEGUILD m_ManipulateType;
	long m_PlayerGUID;
	uint m_ParamUint;
	long m_ParamGUID;
	byte m_TextLen;
	byte[] m_Text;
	byte m_ParaTextLen;
	byte[] m_ParaText;
	byte m_Para2TextLen;
	byte[] m_Para2Text;

	public CGManipulateGuild ()
	{
		m_Text = new byte[256];
		m_ParaText = new byte[256];
		m_Para2Text = new byte[256];
	}

	public override bool Read (SocketInputStream iStream)
	{
		// The enum goes over the wire as an int, so it is read into a local and cast back.
		int type = 0;
		iStream.ReadInt32 (ref type); 
		m_ManipulateType = (ENUM_MANIPULATEGUILD)type;
		iStream.ReadInt64 (ref m_PlayerGUID);
		iStream.ReadUInt32 (ref m_ParamUint);
		iStream.ReadInt64 (ref m_ParamGUID);
		iStream.ReadUInt8 (ref m_TextLen);    
		if (m_TextLen > 0) {
			iStream.Read (m_Text, m_TextLen);
		}
		iStream.ReadUInt8 (ref m_ParaTextLen);    
		if (m_ParaTextLen > 0) {
			iStream.Read (m_ParaText, m_ParaTextLen);
		}
		iStream.ReadUInt8 (ref m_Para2TextLen);
		if (m_Para2TextLen > 0) {
			iStream.Read (m_Para2Text, m_Para2TextLen);
		}
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteInt32 ((int)m_ManipulateType); 
		oStream.WriteInt64 (m_PlayerGUID); 
		oStream.WriteUInt32 (m_ParamUint); 
		oStream.WriteInt64 (m_ParamGUID); 
		oStream.WriteUInt8 (m_TextLen);
		if (m_TextLen > 0) {
			oStream.Write (m_Text, m_TextLen);
		} 
		oStream.WriteUInt8 (m_ParaTextLen);
		if (m_ParaTextLen > 0) {
			oStream.Write (m_ParaText, m_ParaTextLen);
		} 
		oStream.WriteUInt8 (m_Para2TextLen);
		if (m_Para2TextLen > 0) {
			oStream.Write (m_Para2Text, m_Para2TextLen);
		} 
		return true;
	}

	public override uint Execute ()
	{
		return CGManipulateGuildHandler.Execute (this);
	}
	
	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_MANIPULATEGUILD;
	}

	public override uint GetPacketSize ()
	{
		// Example, taking the usual sizes, with texts of 4, 0 and 2 bytes: 4 + 8 + 4 + 8 + 5 + 1 +
		// 3 = 33 bytes.
		return (uint)(SIZE_INT32 + SIZE_INT64 + SIZE_UINT32 + SIZE_INT64 + SIZE_UINT8 * (1 + m_TextLen) + SIZE_UINT8 * (1 + m_ParaTextLen) + SIZE_UINT8 * (1 + m_Para2TextLen));
	}
	
	public void SetType (ENUM_MANIPULATEGUILD type)
	{
		m_ManipulateType = type;
	}

	public void SetPlayerGUID (long guid)
	{
		m_PlayerGUID = guid;
	}

	public void SetParamUint (uint param)
	{
		m_ParamUint = param;
	}

	public void SetParamGUID (long param)
	{
		m_ParamGUID = param;
	}

	/// <summary>
	/// Copies the first length bytes of text, so text must hold that many. A byte length of at most
	/// 255 always fits the 256-byte buffer.
	/// </summary>
	public void SetText (byte[] text, byte length)
	{
		m_TextLen = length;
		for (int j = 0; j < m_TextLen; j++) {
			m_Text [j] = text [j];
		}
		
	}

	/// <summary>
	/// Uses the same copy as SetText, into the second text buffer.
	/// </summary>
	public void SetParaText (byte[] text, byte length)
	{
		m_ParaTextLen = length;
		for (int j = 0; j < m_ParaTextLen; j++) {
			m_ParaText [j] = text [j];
		}
	}

	/// <summary>
	/// Uses the same copy as SetText, into the third text buffer.
	/// </summary>
	public void SetPara2Text (byte[] text, byte length)
	{
		m_Para2TextLen = length;
		for (int j = 0; j < m_Para2TextLen; j++) {
			m_Para2Text [j] = text [j];
		}
	}
};
