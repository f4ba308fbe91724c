/// <summary>
/// Makes GCMail packets. The maximum allows 1 + 4 head bytes plus MAX_MAIL_SIZE mails, each at
/// MAIL's largest size.
/// </summary>
public class GCMailFactory : PacketFactory
{
	public override Packet CreatePacket ()
	{
		return new GCMail ();
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MAIL;
	}

	public override uint GetPacketMaxSize ()
	{
		return 1 + 4 + MAIL.GetMaxSize () * MAIL_LIST.MAX_MAIL_SIZE;
	}
};
