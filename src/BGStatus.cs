/// <summary>
/// Which background music plays. The battle names the result tunes BGS_VICTORY/BGS_LOSE, the audio
/// manager BGS_GAME_WIN/BGS_GAME_FAIL: the same two tunes.
/// </summary>
public enum BGStatus
{
    BGS_NONE,
    BGS_MENU,
    BGS_OPENING,
    BGS_GAME_LEVEL,
    BGS_GAME_ARENA,
    BGS_GAME_WIN,
    BGS_GAME_FAIL,
    BGS_VICTORY = BGS_GAME_WIN,
    BGS_LOSE = BGS_GAME_FAIL,
}
