using UnityEngine;

/// <summary>
/// Pauses the battle: PauseLogic stops the sync frames (units, clock), PauseAll also stops engine
/// time (effects, tweens); Continue resumes both.
/// </summary>
public class GamePauseManager : Singleton<GamePauseManager>
{
    public bool IsPaused
    {
        get { return Interface.GamePaused; }
    }

    public void PauseLogic()
    {
        Interface.GamePaused = true;
    }

    public void PauseAll()
    {
        Interface.GamePaused = true;
        Time.timeScale = 0f;
    }

    public void Continue()
    {
        Interface.GamePaused = false;
        Time.timeScale = 1f;
    }
}
