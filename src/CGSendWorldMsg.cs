/// <summary>
/// Posts a message to the world board: the message type, then a length byte and the text (at most
/// GameDefine.MAX_WORLD_MSG_CONTEX bytes).
/// </summary>
public class CGSendWorldMsg : Packet
{
	byte m_Type;
	byte[] m_Msg = new byte[0];

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Type);
		m_Msg = CLAskLogin.ReadText (iStream);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Type);
		CLAskLogin.WriteText (oStream, m_Msg);
		return true;
	}

	public override uint Execute ()
	{
		return CGSendWorldMsgHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.CMD_CG_SEND_WORLD_MSG;
	}

	public override uint GetPacketSize ()
	{
		return (uint)(SIZE_UINT8 * 2 + m_Msg.Length);
	}

	public void SetType (byte type) { m_Type = type; }

	public void SetMsg (byte[] msg)
	{
		m_Msg = new byte[System.Math.Min (msg.Length, GameDefine.MAX_WORLD_MSG_CONTEX)];
		System.Array.Copy (msg, m_Msg, m_Msg.Length);
	}
};
