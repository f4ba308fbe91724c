using UnityEngine;

/// <summary>
/// A monster's hurt reaction: pushed back along the hit for the hit's push time, then it fights on
/// (AI.OnHurtFinished). Its hurt signals tell the monster's MOBA brain who hit it.
/// </summary>
public class MonsterHurtMoveController : MonsterMoveController
{
    public class HurtSignals
    {
        public void SendSignals(AI hurtAI, GameObject hurter)
        {
            if (hurtAI == null || hurter == null || hurtAI.transform.parent == null)
                return;
            MobaAI mobaAI = hurtAI.transform.parent.GetComponentInChildren<MobaAI>();
            if (mobaAI != null)
                mobaAI.OnAttackedBy(hurter);
        }
    }

    public float defaultHurtTime = 0.3f;

    [HideInInspector]
    public HurtSignals hurtSignals = new HurtSignals();

    private float hurtLeft;

    public void OnHurt(HurtInfo hurtInfo)
    {
        hurtLeft = hurtInfo.hurtMoveTime > 0f ? hurtInfo.hurtMoveTime : defaultHurtTime;
        FreeMovementMotor m = rootMotor;
        if (m != null)
        {
            m.movementDirection = Vector3.zero;
            if (hurtInfo.hurtMoveTime > 0f && hurtInfo.hurtMoveDis > 0f)
            {
                m.fastMoveDirection = hurtInfo.hurtDir;
                m.fastMoveSpeed = hurtInfo.hurtMoveDis / hurtInfo.hurtMoveTime;
            }
        }
    }

    void Update()
    {
        if (hurtLeft <= 0f)
            return;
        hurtLeft -= GameUtil.getDeltaTime();
        if (hurtLeft <= 0f)
        {
            Stop();
            if (ai != null)
                ai.OnHurtFinished();
        }
    }
}
