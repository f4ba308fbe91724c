/*
 * Simulates a knock-up by moving the root's height directly. Launch records the ground height,
 * sets an upward speed and a sideways push on the motor, and SyncUpdate applies gravity each sync
 * frame until the monster is back at that height. Landing stops the monster and tells the AI
 * Float_Landing, and after getUpTime it tells the AI Float_GetUp.
 */
using UnityEngine;

/// <summary>
/// A monster thrown into the air: it rises at the hit's floating speed (or a kick's), falls back, lies
/// for getUpTime, then gets up (AI "OnFloatFinished" with Float_GetUp).
/// </summary>
public class MonsterFloatMoveController : MonsterMoveController
{
    public float kickSpeed = 6f;
    public float pushSpeed = 2f;
    public float getUpTime = 0.5f;

    private bool airborne;
    private float verticalSpeed;
    private float groundY;
    private float lyingLeft;

    public void OnFloat(HurtInfo hurtInfo)
    {
        Launch(hurtInfo.floatingSpeed > 0f ? hurtInfo.floatingSpeed : kickSpeed, hurtInfo.hurtDir);
    }

    public void OnKickUp(FloatInfo floatInfo)
    {
        Launch(kickSpeed, floatInfo.pushDir);
    }

    void Launch(float speed, Vector3 pushDir)
    {
        // Ground height is taken only while grounded, so a second launch in mid-air still lands at
        // the first height.
        if (!airborne)
            groundY = root.position.y;
        airborne = true;
        verticalSpeed = speed;
        lyingLeft = 0f;
        FreeMovementMotor m = rootMotor;
        if (m != null)
        {
            m.movementDirection = Vector3.zero;
            m.fastMoveDirection = pushDir;
            m.fastMoveSpeed = pushSpeed;
        }
    }

    public void SyncUpdate()
    {
        float dt = GameUtil.getDeltaTime();
        if (airborne)
        {
            Vector3 pos = root.position;
            pos.y += verticalSpeed * dt;
            verticalSpeed -= HeroStateController.Gravity * dt;
            // Gravity is applied before this check, so a launch speed of zero lands on the first
            // frame.
            if (pos.y <= groundY && verticalSpeed < 0f)
            {
                pos.y = groundY;
                airborne = false;
                lyingLeft = getUpTime;
                Stop();
                ai.SendMessage("OnFloatFinished", FloatDir.Float_Landing, SendMessageOptions.DontRequireReceiver);
            }
            root.position = pos;
        }
        else if (lyingLeft > 0f)
        {
            lyingLeft -= dt;
            if (lyingLeft <= 0f)
                ai.SendMessage("OnFloatFinished", FloatDir.Float_GetUp, SendMessageOptions.DontRequireReceiver);
        }
    }
}
