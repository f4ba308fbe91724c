using UnityEngine;

/// <summary>
/// Runs a world-map battle: whether the player's heroes fight on their own (auto mode).
/// </summary>
public class ssWorldMgr : MonoBehaviour
{
    public static ssWorldMgr Instance;

    private bool autoMode;

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    public bool isPlayerInAutoMode()
    {
        return autoMode;
    }

    /// <summary>
    /// Toggles auto mode: every player hero's AI is switched on or off.
    /// </summary>
    public void changeHeroAutoMode()
    {
        autoMode = !autoMode;
        if (ssGameWorld.Instance == null)
            return;
        for (short i = 0; i < 4; i++)
        {
            Hero hero = ssGameWorld.Instance.GetPlayerHero(i);
            if (hero == null)
                continue;
            MobaAI ai = hero.GetComponent<MobaAI>();
            if (ai != null)
            {
                ai.enabled = autoMode;
                if (autoMode)
                    ai.startAutoNormalBattle();
                else
                    ai.forceToIdle();
            }
        }
    }
}
