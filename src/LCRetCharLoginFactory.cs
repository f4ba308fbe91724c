/// <summary>
/// Creates empty LCRetCharLogin packets for PACKET_LC_RETCHARLOGIN; its maximum size counts a full
/// CLAskLogin.MAX_TEXT_LEN account.
/// </summary>
public class LCRetCharLoginFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new LCRetCharLogin ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_LC_RETCHARLOGIN;
	}

	public override uint GetPacketMaxSize ()
	{
		return (uint)(SIZE_UINT8 + LCRetCharLogin.IP_SIZE + SIZE_UINT32 * 2 + SIZE_UINT8 + CLAskLogin.MAX_TEXT_LEN + SIZE_INT64);
	}
};
