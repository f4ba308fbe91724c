using UnityEngine;

/// <summary>
/// A hero's airborne state: a float hit throws it up at the hit's floating speed, gravity brings it
/// down, and on landing the hero gets "OnFloatFinished".
/// </summary>
public class HeroStateController
{
    public const float Gravity = 20f;

    private Transform heroTrans;
    private bool floating;
    private float verticalSpeed;
    private float groundY;

    public bool IsFloating
    {
        get { return floating; }
    }

    public void Init(Transform trans)
    {
        heroTrans = trans;
    }

    public void OnFloat(HurtInfo hurtInfo)
    {
        if (!floating)
            groundY = heroTrans.position.y;
        floating = true;
        verticalSpeed = hurtInfo.floatingSpeed > 0f ? hurtInfo.floatingSpeed : 5f;
    }

    public void SyncUpdate()
    {
        if (!floating)
            return;
        float dt = GameUtil.getDeltaTime();
        Vector3 pos = heroTrans.position;
        pos.y += verticalSpeed * dt;
        verticalSpeed -= Gravity * dt;
        if (pos.y <= groundY && verticalSpeed < 0f)
        {
            pos.y = groundY;
            heroTrans.position = pos;
            floating = false;
            heroTrans.SendMessage("OnFloatFinished", FloatDir.Float_Landing, SendMessageOptions.DontRequireReceiver);
            return;
        }
        heroTrans.position = pos;
    }

    public void OnFloatFinished(FloatDir floatDir)
    {
        floating = false;
    }
}
