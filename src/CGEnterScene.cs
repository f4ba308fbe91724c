/// <summary>
/// Requests entry into a scene with a fixed layout: an enter-type byte, a 16-bit scene id and a
/// localization byte. Read and Write use that order, and Execute dispatches to CGEnterSceneHandler.
/// </summary>
public class CGEnterScene : Packet
{
	public const int ENTER_TYPE_FIRST = 0; //第一次进入场景时调。  
	public const int ENTER_TYPE_FROM_OTHER = 1; //其他情况。  
	byte m_byEnterType;         //进入的类型   
	short m_nSceneID;               //场景ID   
	byte m_Localization;

	public CGEnterScene ()
	{
	}

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_byEnterType);
		iStream.ReadInt16 (ref m_nSceneID);
		iStream.ReadUInt8 (ref m_Localization);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_byEnterType);
		oStream.WriteInt16 (m_nSceneID);
		oStream.WriteUInt8 (m_Localization);
		return true;
	}

	public override uint Execute ()
	{
		return CGEnterSceneHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_ENTER_SCENE;
	}

	public override uint GetPacketSize ()
	{
		// Taking UINT8 as 1 byte and INT16 as 2, this is 4, which matches the factory's 1 + 2 + 1.
		return SIZE_UINT8 + SIZE_INT16 + SIZE_UINT8;
	}

	public byte GetEnterType ()
	{
		return m_byEnterType;
	}

	public void SetEnterType (byte byEnterType)
	{
		m_byEnterType = byEnterType;
	}

	public short GetSceneID ()
	{
		return m_nSceneID;
	}

	public void SetSceneID (short nSceneID)
	{
		m_nSceneID = nSceneID;
	}

	public byte GetLocalization ()
	{
		return m_Localization;
	}

	public void SetLocalization (byte localization)
	{
		m_Localization = localization;
	}
};
