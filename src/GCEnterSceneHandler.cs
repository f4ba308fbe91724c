using UnityEngine;

/// <summary>
/// The player is in the game: the reply's level, energy, guide step, VIP level and heroes go into
/// PlayerProfile, the world procedure takes over and the menu scene loads, or the tutorial's map
/// while the guide is unfinished. After a reconnect, CGReConnect goes out first and its reply
/// opens the gate for the waiting packets.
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
		}
		else if (player.isGuideFinished ())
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
