/// <summary>
/// The game's run state: whether a game is running or paused, and the lockstep frame count.
/// </summary>
public static class Interface
{
    /// <summary>Logic frames per second.</summary>
    public const int FrameTicks = 30;

    public static bool GameRunning { get; set; }

    public static bool GamePaused { get; set; }

    /// <summary>Logic frames run since the game started.</summary>
    public static int GameCycle { get; set; }
}
