using System.Collections.Generic;

/// <summary>
/// The player's mails as the server last sent them, newest first.
/// </summary>
public class CMailPool
{
	public const int MAX_MAIL_NUM = 100;

	List<MAIL> m_Mails = new List<MAIL> ();
	int m_MailLeftCount;

	/// <summary>Set when the list should be asked for again (CGAskMail).</summary>
	public bool NeedPull { get; set; }

	/// <summary>The newest unread mail, for the mail notice; null when all are read.</summary>
	public MAIL LastMail { get; private set; }

	public void Clear ()
	{
		m_Mails.Clear ();
		LastMail = null;
	}

	/// <summary>Adds a mail and returns its place in the pool, or -1 when the pool is full.</summary>
	public int AddMail (MAIL mail)
	{
		if (m_Mails.Count >= MAX_MAIL_NUM)
		{
			return -1;
		}
		m_Mails.Add (mail);
		return m_Mails.Count - 1;
	}

	/// <summary>Sorts the mails newest first.</summary>
	public void ShortMails ()
	{
		m_Mails.Sort ((a, b) => b.m_Time.CompareTo (a.m_Time));
	}

	public int GetMailCount () { return m_Mails.Count; }
	public MAIL GetMail (int index) { return m_Mails[index]; }
	public void SetMailLeftCount (int count) { m_MailLeftCount = count; }
	public int GetMailLeftCount () { return m_MailLeftCount; }

	public void ShowLastMail ()
	{
		LastMail = m_Mails.Find (m => m.m_Flag == 0);
	}
}
