using UnityEngine;

/// <summary>
/// Runs a world-boss battle: the damage dealt to the boss, which the result reports.
/// </summary>
public class ssWorldBossMgr : MonoBehaviour
{
    public static ssWorldBossMgr Instance;

    private float totalDamage;

    public float TotalDamage
    {
        get { return totalDamage; }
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

    public void AddTotalDamage(float damage)
    {
        totalDamage += damage;
    }
}
