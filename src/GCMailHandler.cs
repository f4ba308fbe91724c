/// <summary>
/// Runs only while the world procedure is active, and then replaces the mail pool's contents with
/// the packet's list. It clears the pool, adds m_Count mails, calls ShortMails, clears NeedPull,
/// raises GE_CHECK_MAIL_NOTIFY, stores the remaining count and shows the last mail.
/// </summary>
public class GCMailHandler
{
	public GCMailHandler()
	{
	}
	public static uint Execute( GCMail pPacket )
	{
		
		if(GameProcedure.GetActiveProcedure() == GameProcedure.s_pProcWorld)
		{
			CMailPool pMailPool = CDataPool.GetMe().GetMailPool();
			pMailPool.Clear();
			
			MAIL_LIST _MailList = pPacket.GetMailList();

			for (int i = 0; i < _MailList.m_Count; i++)
			{
				int retcode = pMailPool.AddMail(_MailList.m_aMail[i]);
			}

			pMailPool.ShortMails();
			pMailPool.NeedPull = false;
			Singleton<GMEventSystem>.Instance.PushEvent(GAME_EVENT_ID.GE_CHECK_MAIL_NOTIFY);
			pMailPool.SetMailLeftCount(_MailList.m_TotalLeft);
			pMailPool.ShowLastMail();


		}

		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
