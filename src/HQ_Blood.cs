/*
 * A headquarters tower that, in synced ticks, compares the values of its first two lanes. When a
 * lane check passes, it asks the battle manager to send heroes to a lane. It then stays in Defense
 * or Push for 30 seconds before checks resume. Crushing plays the explosion and swaps in the
 * crushed model 3 seconds later.
 */
using UnityEngine;

public class HQ_Blood : DefenseTower {
    public MobaLane[] lanes;

    private enum LaneState{
        eLS_Safe,
        eLS_Defense,
        eLS_Push,
    }

    private bool isPlayerHQ;
    private LaneState laneState;
    private float changeLaneCheckTime;
    private float pushLaneCheckTime;
    private float unlockSafeStateTime = 0.0f;

    void Start () {
        GetComponent<Health>().SendMessage("OnBecameVisible", SendMessageOptions.DontRequireReceiver);

        Init();
        // The firing origin sits 4 units above the tower, and the aim line starts there.
        fireStartPos = this.transform.position;
        fireStartPos.y = fireStartPos.y + 4;
        if (aimLine != null)
        {
            aimLine.SetPosition(0, fireStartPos);
        }

        // The tower's side comes from its layer, which picks which side's value each lane reports.
        isPlayerHQ = this.gameObject.layer == LayerMask.NameToLayer("Player");
        changeLaneCheckTime = ssBloodBattleMgr.Instance.changeLaneCheckTime;
        pushLaneCheckTime = ssBloodBattleMgr.Instance.pushLaneCheckTime;

        FrameUtil.registerSyncController(this);
        
        ResetCollision();
    }

    override public void SyncUpdate()
    {
        if (Application.isDebugBuild)
        {
        }
        base.SyncUpdate();
        float deltaTime = GameUtil.getDeltaTime();

        // Lane checks run only in Safe; otherwise the lock counts down back to Safe.
        if(lanes != null && lanes.Length > 0)
        {
            if (laneState == LaneState.eLS_Safe)
            {
                checkChangeLane();
                checkPushLane();
            }
            else
            {
                unlockSafeStateTime -= deltaTime;
                if(unlockSafeStateTime <= 0)
                {
                    laneState = LaneState.eLS_Safe;
                }
            }
        }

        if (Application.isDebugBuild)
        {
        }
    }

    private void checkChangeLane()
    {
        float deltaTime = GameUtil.getDeltaTime();
        changeLaneCheckTime -= deltaTime;
        if (changeLaneCheckTime <= 0)
        {
            // Only lanes[0] and lanes[1] are read.
            float firstLaneValue = lanes[0].GetValueWithCamp(isPlayerHQ);
            float secondLaneValue = lanes[1].GetValueWithCamp(isPlayerHQ);

            // The check is negative when lane 0 is below laneSafeValue times lane 1. With
            // laneSafeValue 0.5, lane 0 at 10 and lane 1 at 30: 10 - 15 = -5. If lane 1 also
            // exceeds changeLaneThreshold, heroes go to lane 0's front line.
            float delta1 = firstLaneValue - ssBloodBattleMgr.Instance.laneSafeValue * secondLaneValue;
            if (secondLaneValue > ssBloodBattleMgr.Instance.changeLaneThreshold && delta1 < 0)
            {
                Vector3 pos = lanes[0].getFrontLinePos(isPlayerHQ);
                ssBloodBattleMgr.Instance.NotifyHeroDefendLane(isPlayerHQ, pos, lanes[0], lanes[1]);
                laneState = LaneState.eLS_Defense;
                unlockSafeStateTime = 30.0f;
            }

            // The mirrored test for lane 1. Both tests can fire in the same pass.
            float delta2 = secondLaneValue - ssBloodBattleMgr.Instance.laneSafeValue * firstLaneValue;
            if (firstLaneValue > ssBloodBattleMgr.Instance.changeLaneThreshold && delta2 < 0)
            {
                Vector3 pos = lanes[1].getFrontLinePos(isPlayerHQ);
                ssBloodBattleMgr.Instance.NotifyHeroDefendLane(isPlayerHQ, pos, lanes[1], lanes[0]);
                laneState = LaneState.eLS_Defense;
                unlockSafeStateTime = 30.0f;
            }

            // The interval is reset only after a check runs.
            changeLaneCheckTime = ssBloodBattleMgr.Instance.changeLaneCheckTime;
        }
    }
    private void checkPushLane()
    {
        float deltaTime = GameUtil.getDeltaTime();
        pushLaneCheckTime -= deltaTime;
        if (pushLaneCheckTime <= 0)
        {
            float firstLaneValue = lanes[0].GetValueWithCamp(isPlayerHQ);
            float secondLaneValue = lanes[1].GetValueWithCamp(isPlayerHQ);

            float delta1 = firstLaneValue - ssBloodBattleMgr.Instance.laneSafeValue * secondLaneValue;
            // Same ratio test as the change check, but it needs the other lane below
            // pushLaneThreshold, and it sets Push.
            if (secondLaneValue < ssBloodBattleMgr.Instance.pushLaneThreshold && delta1 < 0)
            {
                Vector3 pos = lanes[0].getFrontLinePos(isPlayerHQ);
                ssBloodBattleMgr.Instance.NotifyHeroDefendLane(isPlayerHQ, pos, lanes[0], lanes[1]);
                laneState = LaneState.eLS_Push;
                unlockSafeStateTime = 30.0f;
            }

            float delta2 = secondLaneValue - ssBloodBattleMgr.Instance.laneSafeValue * firstLaneValue;
            if (firstLaneValue < ssBloodBattleMgr.Instance.pushLaneThreshold && delta2 < 0)
            {
                Vector3 pos = lanes[1].getFrontLinePos(isPlayerHQ);
                ssBloodBattleMgr.Instance.NotifyHeroDefendLane(isPlayerHQ, pos, lanes[1], lanes[0]);
                laneState = LaneState.eLS_Push;
                unlockSafeStateTime = 30.0f;
            }

            pushLaneCheckTime = ssBloodBattleMgr.Instance.pushLaneCheckTime;
        }
    }

    public void resetTime()
    {
        
    }

    public void Crushing()
    {
        vfxDamage.Stop();
        vfxDamage.gameObject.SetActive(false);
        vfxBomb.gameObject.SetActive(true);
        vfxBomb.Play();
        // Invoke finds the method by name, so renaming doCrush breaks the delayed swap.
        this.Invoke("doCrush", 3.0f);
        NavMeshObstacle navAgent = this.gameObject.GetComponent<NavMeshObstacle>();
        navAgent.carving = false;
    }

    public void doCrush()
    {
        wholeBuilding.SetActive(false);
        if(crushBuilding != null)
        {
            crushBuilding.SetActive(true);
        }
    }

    protected override void OnDestroyed(HurtInfo info)
    {
        // Destruction is reported to the manager together with the hurter.
        ssBloodBattleMgr.Instance.HQDestroyed(this, info.hurter);
    }
}
