/// <summary>
/// Game server's answer to CGEnterScene: a result byte (0 = entered) and the scene ID.
/// </summary>
public class GCEnterScene : Packet
{
	byte m_Result;
	short m_nSceneID;

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_Result);
		iStream.ReadInt16 (ref m_nSceneID);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_Result);
		oStream.WriteInt16 (m_nSceneID);
		return true;
	}

	public override uint Execute ()
	{
		return GCEnterSceneHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_ENTER_SCENE;
	}

	public override uint GetPacketSize ()
	{
		return SIZE_UINT8 + SIZE_INT16;
	}

	public byte GetResult () { return m_Result; }
	public void SetResult (byte result) { m_Result = result; }
	public short GetSceneID () { return m_nSceneID; }
	public void SetSceneID (short nSceneID) { m_nSceneID = nSceneID; }
};
