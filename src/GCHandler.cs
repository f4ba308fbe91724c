/// <summary>
/// Callbacks shared by the requests that only wait for the server's answer: the answer's own
/// handler has stored it, so they take the loading overlay away.
/// </summary>
public static class GCHandler
{
	public static void GameResponseEnterBattle (CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject ();
	}

	public static void GameResponseCompound (CSMsgResult result, Packet msg)
	{
		MenuLoading.ReleaseObject ();
	}
}
