using System.Collections.Generic;

/// <summary>
/// The request's callback reads the result; the rewards of a successful summon are kept in
/// SummonInfo for the result popup to reveal, and a hero it gives that the player lacks is owned.
/// </summary>
public class GCManipulatePlayerRetHandler
{
	public static uint Execute (GCManipulatePlayerRet pPacket)
	{
		if (pPacket.GetManipulateType () == (int)ENUM_MANIPULATEPLAYER.MANIPULATEPLAYER_SUMMON
			&& pPacket.GetRet () == (byte)MANIPULATEP_LAYER_RET.MANIPULATE_PLAYER_RET_OK)
		{
			List<REWARD_ITEM> rewards = Singleton<SummonInfo>.Instance.rewardItemList;
			PlayerProfile player = Singleton<PlayerProfile>.Instance;
			rewards.Clear ();
			for (int i = 0; i < pPacket.GetRewardCount (); i++)
			{
				REWARD_ITEM reward = pPacket.GetRewards ()[i];
				rewards.Add (reward);
				// A hero reward is its character row (hero id and star); a hero owned already comes as souls.
				RESINFO.CharBaseData hero = reward.m_RewardType == (uint)ENUM_REWARD_TYPE.REWARD_TYPE_HERO
					? Singleton<ProfileHelper>.Instance.getCharBaseDataById ((int)reward.m_RewardId) : null;
				if (hero != null && player.getHeroProfile (hero.iCategory) == null)
				{
					player.m_Heroes[hero.iCategory] = new HeroProfile (hero.iCategory, hero.iGrade);
				}
			}
		}
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
