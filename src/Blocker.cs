/*
 * Blocker turns its collider into a one-way wall for the player heroes. While blocking, each hero
 * whose FreeMovementMotor sits in front of the blocker's forward axis carries the HeroWall mask
 * layer, heroes behind it do not, and UpdateBlock re-sorts them every frame as they cross. A
 * spinning effect fades in when blocking starts. BlockerToucher, a larger child trigger, reports
 * touching heroes through ObjectEnter and ObjectExit, which show a timed touch effect, call
 * CharAttackedLight.OnHurt and pause the spin. The blocker's own layer picks the rule: HeroWall
 * defers to each motor's mask, Wall blocks every hero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Blocker : MonoBehaviour
{
    public GameObject effectPrefab;         // 阻挡特效
    public GameObject touchEffectPrefab;    // 触摸特效

    private GameObject effectObj;
    private GameObject touchEffectObj;
    private Renderer[] renderers;
    private CharAttackedLight charAttacked;

    /// <summary>
    /// Seconds the effect takes to fade from transparent to opaque after EnableEffect(true).
    /// </summary>
    private float fadeInTime = 3f;
    private float curFadeTime;

    private float rotateSpeed = 150f;
    private float touchEffectTime = 2.6f;
    /// <summary>
    /// Touch-effect countdown in seconds; -1 marks it expired, which is the only state in which
    /// EnableTouchEffect restarts it.
    /// </summary>
    private float effectElapseTime = 0f;

    private bool isRotated = true;
    private Transform tr;

    private bool isBlocking = false;
    private string originalLayer = "HeroWall";
    private string absoluteLayer = "Wall";
    private List<Transform> heroTransList = new List<Transform>();   // 进入阻挡区域的角色列表

    /// <summary>
    /// Motors of all player heroes found by BeginBlock, split into inList (in front) and outList
    /// (behind).
    /// </summary>
    private List<FreeMovementMotor> motorList = new List<FreeMovementMotor>();
    private List<FreeMovementMotor> inList = new List<FreeMovementMotor>();   // 在前面区域
    private List<FreeMovementMotor> outList = new List<FreeMovementMotor>();  // 在后面区域
    private List<FreeMovementMotor> tempList = new List<FreeMovementMotor>();

    private bool isUnlock = false;
    public bool IsUnlock
    {
        get { return isUnlock; }
    }

    private void Start()
    {
        tr = transform;
        // The collider starts disabled, so Update does no blocking work and ObjectEnter rejects
        // everything until OnBlock runs.
        collider.enabled = false;

        EnableEffect(false);
        EnableTouchEffect(false);
    }

    private void OnBlock()
    {
        collider.enabled = true;
        isUnlock = false;
        
        EnableEffect(true);
        BeginBlock();
    }

    private void OnUnblock()
    {
        collider.enabled = false;
        isUnlock = true;
        EnableEffect(false);
    }

    private void Update()
    {
        // charAttacked only exists after EnableEffect created the effect, which OnBlock does
        // before enabling blocking.
        if (collider.enabled)
        {
            UpdateBlock();
            charAttacked.Update();
        }

        UpdateFade();
        UpdateEffect();
    }

    private void UpdateEffect()
    {
        if (collider.enabled)
        {
            Vector3 euler = effectObj.transform.localEulerAngles;
            if (isRotated)
            {
                // At 150 degrees per second and a 0.02 s frame, 359 becomes 362, wrapped to 2.
                euler.y += rotateSpeed * Time.deltaTime;
                if (euler.y >= 360f)
                    euler.y -= 360f;
            }
            else
            {
                // A touching hero freezes the effect at its rest angle until ObjectExit sets
                // isRotated again.
                euler.y = 0f;
            }
            effectObj.transform.localEulerAngles = euler;

            // When the countdown runs out it is pinned at -1 so the next touch can restart it.
            if (effectElapseTime <= 0)
            {
                effectElapseTime = -1f;
                touchEffectObj.SetActive(false);
            }
            else
            {
                effectElapseTime -= Time.deltaTime;
            }
        }
        else
        {
            // Leaving block mode cancels a running touch effect; the timer is set to 0, and on the
            // next blocking frame it drops to -1.
            if (effectElapseTime > 0)
            {
                effectElapseTime = 0;
                touchEffectObj.SetActive(false);
            }
        }
    }

    private void UpdateFade()
    {
        if (curFadeTime > 0)
        {
            curFadeTime -= Time.deltaTime;

            foreach (Renderer renderer in renderers)
            {
                Material mat = renderer.material;

                Color color = Color.white;
                // Alpha grows linearly with elapsed time: with fadeInTime 3 and curFadeTime 2,
                // alpha is (3 - 2) / 3 ≈ 0.33.
                color.a = (fadeInTime - curFadeTime) / fadeInTime;
                mat.color = color;
            }
        }
    }

    void EnableEffect(bool enable)
    {
        // The effect is instantiated once on first use and then only toggled; its renderers and
        // the CharAttackedLight helper are built from that same instance.
        if (effectObj == null && effectPrefab != null)
        {
            effectObj = Instantiate(effectPrefab) as GameObject;
            if (effectObj != null)
            {
                effectObj.transform.parent = tr;
                effectObj.transform.localPosition = Vector3.zero;
                renderers = effectObj.GetComponentsInChildren<Renderer>();
                charAttacked = new CharAttackedLight();
                charAttacked.Init(renderers);
            }
        }
        if (effectObj != null)
        {
            effectObj.SetActive(enable);
        }
        if (enable)
        {
            curFadeTime = fadeInTime;
        }
    }

    void EnableTouchEffect(bool enable)
    {
        if (touchEffectObj == null && touchEffectPrefab != null)
        {
            touchEffectObj = Instantiate(touchEffectPrefab) as GameObject;
            if (touchEffectObj != null)
            {
                touchEffectObj.transform.parent = tr;
                touchEffectObj.transform.localPosition = Vector3.zero;
                touchEffectObj.transform.localEulerAngles = Vector3.zero;
            }
        }
        if (touchEffectObj != null)
        {
            touchEffectObj.SetActive(enable);
            // A touch during a running countdown does not extend it; only an expired (-1) timer is
            // reset to touchEffectTime.
            if (enable && effectElapseTime < 0f)
            {
                effectElapseTime = touchEffectTime;
            }
        }
        if (enable)
        {
            charAttacked.OnHurt();
        }
    }

    private void SetSelfLayer(string layerName)
    {
        int layer = LayerMask.NameToLayer(layerName);
        gameObject.layer = layer;
    }

    // 开始阻挡
    private void BeginBlock()
    {
        isBlocking = true;
        // On the HeroWall layer the blocker's effect on a hero depends on that hero's motor mask,
        // see ObjectEnter.
        SetSelfLayer(originalLayer);

        motorList.Clear();
        // Heroes are looked up by index up to the count of BattleManager's hero ids; missing
        // heroes or motors are skipped and reported below.
        for (int i = 0; i < BattleManager.Instance.HeroIds.Count; i++)
        {
            Hero obj = ssGameWorld.Instance.GetPlayerHero(i);
            if (obj != null)
            {
                FreeMovementMotor t = obj.gameObject.GetComponent<FreeMovementMotor>();
                if (t != null)
                    motorList.Add(t);
            }
        }

        if(motorList.Count != BattleManager.Instance.HeroIds.Count)
        {
            Logger.LogError("Motor number  is not same with BattleManager.Instance.HeroIds");
        }

        inList.Clear();
        outList.Clear();
        foreach (var motor in motorList)
        {
            // Heroes already in front get the mask so they cannot pass through; heroes already
            // behind are left free so they are not trapped on the wrong side.
            if (IsAtFrontArea(motor.transform))
            {
                // 添加屏障，移动后不进入
                motor.AddMaskLayer(originalLayer);
                inList.Add(motor);
            }
            else
            {
                // 已经在后方的角色不添加屏障
                motor.RemoveMaskLayer(originalLayer);
                outList.Add(motor);
            }
        }
    }

    /// <summary>
    /// 取消阻挡
    /// </summary>
    private void EndBlock()
    {
        isBlocking = false;
        SetSelfLayer(originalLayer);

        foreach (var motor in motorList)
        {
            motor.AddMaskLayer(originalLayer);
        }
    }

    /// <summary>
    /// 阻挡时每帧更新
    /// </summary>
    private void UpdateBlock()
    {
        if (isBlocking)
        {
            // Crossings are gathered in tempList first and applied afterwards, because removing
            // from a List inside its own foreach throws InvalidOperationException.
            tempList.Clear();
            foreach (var motor in inList)
            {
                if (!IsAtFrontArea(motor.transform))
                {
                    motor.RemoveMaskLayer(originalLayer);
                    tempList.Add(motor);
                }
            }
            foreach (var motor in tempList)
            {
                if (inList.Contains(motor))
                    inList.Remove(motor);
                if (!outList.Contains(motor))
                    outList.Add(motor);
            }

            tempList.Clear();
            // Every motor still behind has the mask removed again each frame, not only when it
            // crosses.
            foreach (var motor in outList)
            {
                if (IsAtFrontArea(motor.transform))
                {
                    motor.AddMaskLayer(originalLayer);
                    tempList.Add(motor);
                }
                else
                {
                    motor.RemoveMaskLayer(originalLayer);
                }
            }
            foreach (var motor in tempList)
            {
                if (!inList.Contains(motor))
                    inList.Add(motor);
                if (outList.Contains(motor))
                    outList.Remove(motor);
            }
        }
    }

    private bool IsAtFrontArea(Transform targetTrans)
    {
        // Sign of the projection onto forward decides the side: with forward (0,0,1) and an offset
        // of (3,0,-2) the dot is -2, so the hero is behind; exactly on the plane also counts as
        // behind.
        Vector3 heroToBlockPos = targetTrans.position - tr.position;
        float product = Vector3.Dot(tr.forward, heroToBlockPos);

        return product > 0;
    }

    /// <summary>
    /// 完成阻挡，停止判断角色和阻挡的碰撞
    /// </summary>
    private void FinishBlocking()
    {
        isBlocking = false;
        // On the Wall layer ObjectEnter reports every hero as blocked, whatever its motor mask
        // holds.
        SetSelfLayer(absoluteLayer);
    }

    public bool ObjectEnter(GameObject obj)
    {
        if (!collider.enabled)
            return false;

        Hero hero = obj.GetComponent<Hero>();
        // Only GameObjects with a Hero component on the Player layer can trigger a touch.
        if (hero == null || obj.layer != LayerMask.NameToLayer("Player"))
            return false;

        bool blocked = false;
        if (gameObject.layer == LayerMask.NameToLayer(absoluteLayer))
        {
            blocked = true;
        }
        else
        {
            FreeMovementMotor motor = obj.GetComponent<FreeMovementMotor>();
            if (motor != null && motor.HasMaskLayer(originalLayer))
            {
                blocked = true;
            }
        }
        if (blocked)
        {
            // A blocked touch shows the touch effect and stops the spin until the last touching
            // collider leaves.
            EnableTouchEffect(true);
            isRotated = false;
        }
        return blocked;
    }

    public void ObjectExit()
    {
        isRotated = true;
    }
}

public class BlockerToucher : MonoBehaviour
{
    private Blocker blocker;
    private BoxCollider boxCollider;

    private List<Collider> enterList = new List<Collider>();

    /// <summary>
    /// Needs a parent holding a Blocker; the parent reference is cached once here.
    /// </summary>
    private void Start()
    {
        blocker = transform.parent.GetComponent<Blocker>();

        BoxCollider parentCollider = transform.parent.collider as BoxCollider;
        boxCollider = this.collider as BoxCollider;

        if(parentCollider != null && boxCollider != null)
        {
            boxCollider.center = parentCollider.center;
            // The trigger shares the parent box's center but is 1.3 times larger, so a (2,3,1) box
            // becomes (2.6,3.9,1.3) and touches register before the hero reaches the wall.
            boxCollider.size = parentCollider.size * 1.3f;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (blocker.ObjectEnter(other.gameObject))
        {
            // Only colliders the blocker reported as blocked are tracked, so exits of unblocked
            // heroes are ignored.
            enterList.Add(other);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if(enterList.Contains(other))
        {
            enterList.Remove(other);

            // The spin resumes only when the last tracked collider has left.
            if (enterList.Count <= 0)
            {
                blocker.ObjectExit();
            }
        }
    }    
}
