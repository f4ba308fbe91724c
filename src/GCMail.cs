/// <summary>
/// The player's mails (MAIL_LIST); GCMailHandler replaces the mail pool with them.
/// </summary>
public class GCMail : Packet
{
	/// <summary>
	/// Read fills this list in place. It stays non-null unless SetMailList is given null.
	/// </summary>
	MAIL_LIST m_MailList = new MAIL_LIST ();

	public override bool Read (SocketInputStream iStream)
	{
		m_MailList.Read (iStream);
		return true;
	}

	public override bool Write (SocketOutputStream oStream)
	{
		m_MailList.Write (oStream);
		return true;
	}

	public override uint Execute ()
	{
		return GCMailHandler.Execute (this);
	}

	public override ushort GetPacketID ()
	{
		return (ushort)PACKET_DEFINE.PACKET_GC_MAIL;
	}

	public override uint GetPacketSize ()
	{
		// The size comes from the list, so it grows with the mails the list holds.
		return m_MailList.GetSize ();
	}

	public MAIL_LIST GetMailList () { return m_MailList; }
	/// <summary>
	/// Replaces the list object; a later Read fills the new one.
	/// </summary>
	public void SetMailList (MAIL_LIST mailList) { m_MailList = mailList; }
};
