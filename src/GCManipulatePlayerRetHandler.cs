using System.Collections.Generic;

/// <summary>
/// The request's callback reads the result; the rewards of a successful summon are kept in
/// SummonInfo for the result popup to reveal.
/// </summary>
public class GCManipulatePlayerRetHandler
{
	public static uint Execute (GCManipulatePlayerRet pPacket)
	{
		if (pPacket.GetManipulateType () == (int)ENUM_MANIPULATEPLAYER.MANIPULATEPLAYER_SUMMON
			&& pPacket.GetRet () == (byte)MANIPULATEP_LAYER_RET.MANIPULATE_PLAYER_RET_OK)
		{
			List<REWARD_ITEM> rewards = Singleton<SummonInfo>.Instance.rewardItemList;
			rewards.Clear ();
			for (int i = 0; i < pPacket.GetRewardCount (); i++)
			{
				rewards.Add (pPacket.GetRewards ()[i]);
			}
		}
		return PACKET_EXE.PACKET_EXE_CONTINUE;
	}
}
