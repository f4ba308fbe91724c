/// <summary>Player commands of CGManipulatePlayer that carry a text (the new name).</summary>
public enum GAME_GMCMD
{
	GAMEGMCMD_CHANGE_NAME = 100,
}
