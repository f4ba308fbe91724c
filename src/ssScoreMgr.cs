using UnityEngine;

/// <summary>
/// The battle score shown on the HUD: kills and the score they give.
/// </summary>
public class ssScoreMgr : MonoBehaviour
{
    public static ssScoreMgr Instance;

    public int scorePerKill = 100;

    [HideInInspector]
    public bool showScore = true;

    private int kills;

    public int Kills
    {
        get { return kills; }
    }

    public int Score
    {
        get { return kills * scorePerKill; }
    }

    void Awake()
    {
        Instance = this;
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    public void AddKill()
    {
        kills++;
    }
}
