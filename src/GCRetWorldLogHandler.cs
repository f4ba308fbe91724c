/// <summary>
/// Puts the received world logs into the pool and tells the battle-log screen: a new-only answer
/// raises GE_HAVE_NEW_WORLD_MAIL, a full one GE_HAVE_WORLD_MAIL.
/// </summary>
public class GCRetWorldLogHandler
{
	public static uint Execute (GCRetWorldLog pPacket)
	{
		CWorldLogPool pool = CDataPool.GetMe ().GetWorldLogPool ();
		WORLDLOG_LIST list = pPacket.GetWorldLogList ();
		for (int i = 0; i < list.m_Count; i++)
		{
			pool.AddWorldLog (list.m_WorldLog[i]);
		}

		if (pPacket.GetType () == (byte)ASK_TYPE.ASK_TYPE_MAIL_NEW)
		{
			Singleton<GMEventSystem>.Instance.PushEvent (GAME_EVENT_ID.GE_HAVE_NEW_WORLD_MAIL);
		}
		else
		{
			Singleton<GMEventSystem>.Instance.PushEvent (GAME_EVENT_ID.GE_HAVE_WORLD_MAIL);
		}
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
