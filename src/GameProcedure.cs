/// <summary>
/// Holds the game's procedures and which one is active; ssGame ticks the active one each frame.
/// </summary>
public static class GameProcedure
{
	public static CGamePro_Login s_pProcLogIn;
	public static CGamePro_ChangeScene s_pProcChangeScene;
	public static CGamePro_World s_pProcWorld;
	public static CGamePro_Offline s_pProcOffline;

	static GameProcedureItem s_pProcActive;

	public static void InitStaticMemeber ()
	{
		s_pProcLogIn = new CGamePro_Login ();
		s_pProcChangeScene = new CGamePro_ChangeScene ();
		s_pProcWorld = new CGamePro_World ();
		s_pProcOffline = new CGamePro_Offline ();
		s_pProcActive = null;
	}

	public static GameProcedureItem GetActiveProcedure ()
	{
		return s_pProcActive;
	}

	/// <summary>Makes pProc the active procedure and inits it; bRelease releases the one it replaces.</summary>
	public static void SetActiveProc (GameProcedureItem pProc, bool bRelease)
	{
		if (bRelease && s_pProcActive != null)
		{
			s_pProcActive.Release ();
		}
		s_pProcActive = pProc;
		if (s_pProcActive != null)
		{
			s_pProcActive.Init ();
		}
	}

	public static void TickActive ()
	{
		if (s_pProcActive != null)
		{
			s_pProcActive.Tick ();
		}
	}
}
