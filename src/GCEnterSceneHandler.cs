using UnityEngine;

/// <summary>
/// The player is in the game: the reply's level, energy, guide step, VIP level, money, cheers used,
/// daily tasks, registered days, the carnival's time left and tasks, and heroes go into PlayerProfile,
/// the world procedure takes over, the bag is asked (at the first entering) and the menu scene loads,
/// or the tutorial's map while the guide is unfinished.
/// After a reconnect, CGReConnect goes out first and its reply opens the gate for the waiting packets.
/// </summary>
public class GCEnterSceneHandler
{
	public static uint Execute (GCEnterScene pPacket)
	{
		if (pPacket.GetResult () != 0)
		{
			return PACKET_EXE.PACKET_EXE_NOTREMOVE;
		}

		PlayerProfile player = Singleton<PlayerProfile>.Instance;
		player.m_Level = pPacket.GetLevel ();
		player.CacheLevel ();
		player.m_Physical = pPacket.GetPhysical ();
		player.forceSetGuideStep (pPacket.GetGuideStep ());
		player.m_VIPLevel = pPacket.GetVIPLevel ();
		player.m_Gold = pPacket.GetGold ();
		player.m_Diamond = pPacket.GetDiamond ();
		player.m_ArenaCoin = pPacket.GetArenaCoin ();
		player.m_MobaCoin = pPacket.GetMobaCoin ();
		player.m_BloodCoin = pPacket.GetBloodCoin ();
		player.m_TeamCoin = pPacket.GetTeamCoin ();
		player.m_WorldbossCoin = pPacket.GetWorldbossCoin ();
		player.m_ClanCoin = pPacket.GetClanCoin ();
		player.m_TopArenaCoin = pPacket.GetTopArenaCoin ();
		player.m_ContestCoin = pPacket.GetContestCoin ();
		player.m_SkillPoint = pPacket.GetSkillPoint ();
		player.m_VValue = pPacket.GetVValue ();
		player.m_UseCheerCount = pPacket.GetUseCheerCount ();
		player.getTaskProfile ().SetDailyTaskData (pPacket.GetDailyTaskData ());
		player.getTaskProfile ().SetDailyEnergyData (pPacket.GetDailyEnergy ());
		player.getTaskProfile ().SetRegiestDays (pPacket.GetRegiestDays ());
		player.getTaskProfile ().SetLeftTime (pPacket.GetFiestaLeftTime ());
		for (int i = 0; i < pPacket.GetFiestaTaskCount (); i++)
		{
			player.getTaskProfile ().AddFiestaTask (pPacket.GetFiestaTasks ()[i]);
		}
		player.m_Heroes.Clear ();
		for (int i = 0; i < pPacket.GetHeroCount (); i++)
		{
			HeroProfile hero = HeroProfile.createHeroProfile (pPacket.GetHeroes ()[i]);
			player.m_Heroes[hero.heroId] = hero;
		}

		LoginInfo pLogin = LoginInfo.Instance;
		pLogin.SetEnterScene (true);
		// From now on a dropped connection logs in again by itself.
		NetManager.GetMe ().EnableReconnect = true;
		GameProcedure.SetActiveProc (GameProcedure.s_pProcWorld, true);
		if (!pLogin.IsReconnected ())
		{
			NetManager.GetMe ().SendCSPacket (new CGReConnect (), delegate (CSMsgResult result, Packet msg) {
				LoginInfo.Instance.SetReconnected (true);
			});
			return PACKET_EXE.PACKET_EXE_NOTREMOVE;
		}
		// The first entering asks the bag; after a reconnect the bag is still the one it gave.
		NetManager.GetMe ().SendCSPacket (new CGAskMyBagList ());
		if (player.isGuideFinished ())
		{
			Application.LoadLevel ("MenuScene");
		}
		else
		{
			ssSceneLoader.LoadGameScene (ESceneType.ST_Tutorial, null, null);
		}
		return PACKET_EXE.PACKET_EXE_NOTREMOVE;
	}
}
