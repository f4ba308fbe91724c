using UnityEngine;

/// <summary>
/// The player's hit combo: each hit within ComboKeepTime of the last adds one; a longer pause ends it.
/// </summary>
public class ssComboMgr : MonoBehaviour
{
    public static ssComboMgr Instance;

    public float ComboKeepTime = 2.0f;

    private int comboNumber;
    private float lastComboTime = -1000f;

    public int ComboNumber
    {
        get
        {
            if (Time.time - lastComboTime > ComboKeepTime)
                comboNumber = 0;
            return comboNumber;
        }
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

    /// <summary>
    /// Counts a hit by attacker (only the player's own heroes make combos).
    /// </summary>
    public void AddCombo(GameObject attacker)
    {
        if (attacker == null || !ssGameWorld.IsPlayerCamp(attacker))
            return;
        comboNumber = ComboNumber + 1;
        lastComboTime = Time.time;
    }
}
