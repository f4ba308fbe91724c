using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs a MOBA battle's heroes: which hero each player controls and which are left to their AI (auto
/// mode), hero kills, tower warnings and defence calls.
/// </summary>
public class ssMOBAMgr : MonoBehaviour
{
    public static ssMOBAMgr Instance;

    public float changeLaneThreshold = 0.6f;

    [HideInInspector]
    public List<GameObject> PlayerHeroList = new List<GameObject>();
    [HideInInspector]
    public List<GameObject> EnemyHeroList = new List<GameObject>();
    [HideInInspector]
    public Dictionary<GameObject, int> killCount = new Dictionary<GameObject, int>();
    [HideInInspector]
    public GameObject markedHero;
    [HideInInspector]
    public Vector3 defendPos;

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
    /// A player acting by hand takes its hero out of auto mode.
    /// </summary>
    public void CancelAutoMode(short playerIndex)
    {
        if (!Singleton<BattleManager>.Instance.MobaAutoMode || ssGameWorld.Instance == null)
            return;
        Hero hero = ssGameWorld.Instance.GetPlayerHero(playerIndex);
        Singleton<BattleManager>.Instance.MobaAutoMode = false;
        if (hero != null)
            ChangeHeroAIMode(playerIndex, hero.gameObject, false);
    }

    /// <summary>
    /// Gives a hero to its AI (auto) or to the player's commands.
    /// </summary>
    public void ChangeHeroAIMode(short playerIndex, GameObject heroObj, bool isAuto, bool keepTarget = false)
    {
        if (heroObj == null)
            return;
        MobaAI ai = heroObj.GetComponent<MobaAI>();
        PlayerMoveController move = heroObj.GetComponent<PlayerMoveController>();
        if (ai != null)
        {
            ai.enabled = isAuto;
            if (isAuto)
                ai.startAutoNormalBattle();
            else if (!keepTarget)
                ai.forceToIdle();
        }
        if (move != null)
            move.enabled = !isAuto;
    }

    /// <summary>
    /// A dead hero frees the camera (it stops following).
    /// </summary>
    public void FreeMoveCamera(bool free)
    {
        if (ssMainCamera.Instance != null && ssGameWorld.Instance != null && !free && ssGameWorld.Instance.PlayerHero != null)
            ssMainCamera.Instance.setLookAtTarget(ssGameWorld.Instance.PlayerHero.gameObject);
    }

    public void KilledHero(GameObject dead, GameObject killer)
    {
        if (killer == null)
            return;
        int n;
        killCount.TryGetValue(killer, out n);
        killCount[killer] = n + 1;
    }

    public void ShowTowerMarkOnHero(GameObject heroObj)
    {
        markedHero = heroObj;
    }

    /// <summary>
    /// A tower under pressure calls its side's heroes on AI (the player's for a tower on the Player
    /// layer) to its defend place.
    /// </summary>
    public void NotifyHeroDefendDT(bool isOut, Vector3 pos)
    {
        defendPos = pos;
        MobaAI.SendToDefend(isOut ? PlayerHeroList : EnemyHeroList, pos);
    }
}
