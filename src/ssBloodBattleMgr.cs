using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs a blood-copy battle: the player's heroes (one controlled, the rest on AI), the waves, lane
/// defence orders from the HQ, and the end when an HQ falls.
/// </summary>
public class ssBloodBattleMgr : MonoBehaviour
{
    public static ssBloodBattleMgr Instance;

    public float changeLaneCheckTime = 3f;
    public float pushLaneCheckTime = 3f;
    public float laneSafeValue = 0.8f;
    public float changeLaneThreshold = 0.6f;
    public float pushLaneThreshold = 0.4f;

    [HideInInspector]
    public List<GameObject> mGameObjectHeroList = new List<GameObject>();
    [HideInInspector]
    public string mHeroDeadName = "";
    [HideInInspector]
    public int mIntWaveNumber;
    [HideInInspector]
    public Vector3 defendPos;
    [HideInInspector]
    public MobaLane defendLane;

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
    /// A player acting by hand in auto mode takes the controlled hero back.
    /// </summary>
    public void OnAutoMode(short playerIndex)
    {
        if (!Singleton<BattleManager>.Instance.BloodAutoMode || ssGameWorld.Instance == null)
            return;
        Singleton<BattleManager>.Instance.BloodAutoMode = false;
        Hero hero = ssGameWorld.Instance.GetPlayerHero(playerIndex);
        if (hero != null)
            ChangeHeroAIMode(hero.gameObject, false);
    }

    public void ChangeHeroAIMode(GameObject heroObj, bool isAuto)
    {
        if (heroObj == null)
            return;
        MobaAI ai = heroObj.GetComponent<MobaAI>();
        if (ai != null)
        {
            ai.enabled = isAuto;
            if (isAuto)
                ai.startAutoNormalBattle();
            else
                ai.forceToIdle();
        }
        PlayerMoveController move = heroObj.GetComponent<PlayerMoveController>();
        if (move != null)
            move.enabled = !isAuto;
    }

    public void FreeMoveCamera(bool free)
    {
        if (ssMainCamera.Instance != null && ssGameWorld.Instance != null && !free && ssGameWorld.Instance.PlayerHero != null)
            ssMainCamera.Instance.setLookAtTarget(ssGameWorld.Instance.PlayerHero.gameObject);
    }

    /// <summary>
    /// The HQ sends the side's AI heroes to hold a lane's front line.
    /// </summary>
    public void NotifyHeroDefendLane(bool isPlayer, Vector3 pos, MobaLane lane, MobaLane otherLane)
    {
        if (!isPlayer)
            return;
        defendPos = pos;
        defendLane = lane;
        MobaAI.SendToDefend(mGameObjectHeroList, pos);
    }

    /// <summary>The health each of the first three heroes has lost (the end's blood loss).</summary>
    public uint[] GetBloodLoss()
    {
        uint[] loss = new uint[3];
        for (int i = 0; i < loss.Length && i < mGameObjectHeroList.Count; i++)
        {
            Health h = mGameObjectHeroList[i].GetComponent<Health>();
            loss[i] = (uint)(h.maxHealth - h.health);
        }
        return loss;
    }

    /// <summary>
    /// A fallen HQ ends the battle: the player's HQ loses it, the enemy's wins it.
    /// </summary>
    public void HQDestroyed(HQ_Blood hq, GameObject destroyer)
    {
        bool playerLost = hq.gameObject.layer == LayerMask.NameToLayer("Player");
        EndOfLevel.AskEndBattle(Singleton<BattleManager>.Instance.isInGuide, Singleton<BattleManager>.Instance.battleType,
            playerLost ? EndOfLevel.ReasonHeroesDead : EndOfLevel.ReasonWin);
    }
}
