/// <summary>
/// Client packet that carries a single operation byte. SetOpType narrows a CLAN_CRAFT_OP_TYPE value
/// to that byte, Read and Write move just that byte, and Execute hands the packet to
/// CGClanCraftHandler.
/// </summary>
public class CGClanCraft : Packet
{
	byte m_OpType;

	public CGClanCraft ()
	{

	}

	public override bool Read (SocketInputStream iStream)
	{
		iStream.ReadUInt8 (ref m_OpType);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		oStream.WriteUInt8 (m_OpType);
		return true;
	}

	public override uint Execute ()
	{
		return CGClanCraftHandler.Execute (this);

	}

	public override ushort GetPacketID ()
	{
		return (int)PacketType.CMD_CG_CLAN_CRAFT_INFO;
	}

	public override uint GetPacketSize ()
	{
		return SIZE_UINT8;
	}

	public void SetOpType (CLAN_CRAFT_OP_TYPE opType)
	{
		m_OpType = (byte)opType;
	}
};
