/// <summary>
/// Callbacks shared by the requests that only wait for the server's answer: the answer's own
/// handler has stored it, so they take the loading overlay away. An enter- or end-battle answer that
/// succeeded goes to the battle manager (it starts or closes the battle).
/// </summary>
public static class GCHandler
{
	public static void GameResponseEnterBattle (CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject ();
		GCRetEnterBattle reply = msg as GCRetEnterBattle;
		if (result == CSMsgResult.NoError && reply != null && reply.GetResult () == 0)
			Singleton<BattleManager>.Instance.OnBattleReply (reply);
	}

	public static void GameResponseCompound (CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject ();
	}
}
