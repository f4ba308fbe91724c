using System.Collections.Generic;

/// <summary>
/// What one attack does on hit: push-back, float, damage from the attacker's attack (ratio and flat
/// value), the hurt delegates it carries and the camera shake it asks for.
/// </summary>
[System.Serializable]
public class AttackHitInfo
{
    public float attackPushForwardDist;
    public float attackPushSideDist;
    public float attackPushTime;
    public float specialPushDist;
    public float specialPushTime;
    public AttackDir attackDir = AttackDir.AD_Front;
    public bool floating;
    public float floatingSpeed;
    public float baseAttackRatio = 1f;
    public float baseAttackValue;
    public List<HurtDelegateInfo> hurtDelegateInfos = new List<HurtDelegateInfo>();
    public CameraShakeType shakeType = CameraShakeType.eCST_None;
    public float shakeScale = 1f;
}
