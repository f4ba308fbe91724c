using UnityEngine;

/// <summary>
/// A stunned monster stands still for the hit's stun time, then fights on (AI.OnStunFinished).
/// </summary>
public class MonsterStunMoveController : MonsterMoveController
{
    public float defaultStunTime = 1.0f;

    private float stunLeft;

    public void OnStun(HurtInfo hurtInfo)
    {
        stunLeft = hurtInfo.stunTime > 0f ? hurtInfo.stunTime : defaultStunTime;
        Stop();
    }

    void Update()
    {
        if (stunLeft <= 0f)
            return;
        stunLeft -= GameUtil.getDeltaTime();
        Stop();
        if (stunLeft <= 0f && ai != null)
            ai.OnStunFinished();
    }
}
