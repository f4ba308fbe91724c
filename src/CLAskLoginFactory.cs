/// <summary>
/// Makes an empty CLAskLogin for each incoming login packet to read into. Its size bound is 4 × (1
/// + 64) + 8 = 268 bytes.
/// </summary>
public class CLAskLoginFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new CLAskLogin ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_CG.PACKET_CG_LOGIN;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(4 * (SIZE_UINT8 + CLAskLogin.MAX_TEXT_LEN) + SIZE_UINT32 * 2);
	}
};
