/*
 * Turns a drag that starts on a skill button into aim data for a hero's skill: a facing direction,
 * a world position and, for target skills, a target transform. Reset places the controller on the
 * button and binds the hero, its skill info and the skill-range socket. OnEnable picks a finger.
 * Each Update then reads that finger's screen position, clamps it to the button's collider ring,
 * moves the analog knob there and aims by controlType. In a normal battle with normal gameplay,
 * direction and position aiming snap to the live opponent nearest the aim point and aim freely
 * when none is found; isValide tells callers whether the current aim is usable.
 */
using UnityEngine;

public class SkillController : MonoBehaviour
{
    /// <summary>
    /// Knob that follows the clamped touch point; OnEnable puts it back at the button centre.
    /// </summary>
    public Transform analogTrans;

    [HideInInspector]
    public SkillControlType controlType;

    [HideInInspector]
    public Vector3 faceDir;

    [HideInInspector]
    public Vector3 worldPos;

    [HideInInspector]
    public Transform targetTrans;

    private Camera uiCamera;

    private SphereCollider sphereCollider;

    /// <summary>
    /// Touch being tracked; -1 means no finger.
    /// </summary>
    private int fingerId;

    /// <summary>
    /// Set by CorrectPos when the raw touch lies beyond the ring; while true, isValide is false and
    /// the sprite is red.
    /// </summary>
    private bool isOutOfRange;

    private Hero releaser;

    private SyncRelativeObject skillSocket;

    private SkillInfo skillInfo;

    private Transform mainCameraTransform;

    /// <summary>
    /// Yaw-only rotation of the camera rig, so dragging up on screen maps to the camera's forward
    /// direction on the ground.
    /// </summary>
    private Quaternion screenSpace;

    private Vector3 screenForward;

    private Vector3 screenRight;

    private bool beginUpdate;

    /// <summary>
    /// Screen position read in OnEnable; NeedUpdate measures movement from here.
    /// </summary>
    private Vector3 originalTouchPos;

    private UISprite uiSprite;

    private Color originalColor;

    /// <summary>
    /// Pixels a touch must move from its start before NeedUpdate reports true, compared squared, so
    /// 5 means a squared distance above 25.
    /// </summary>
    public int faultTolerantPicDis = 5;

    /// <summary>
    /// Collider radius is in 1136-pixel-wide units and is multiplied by this; on a 2272-pixel
    /// screen it is 2, doubling the ring.
    /// </summary>
    private float uiScale = 1f;

    /// <summary>
    /// False with no control type, while the drag is clamped, or for a target skill with no target.
    /// </summary>
    public bool isValide
    {
        get
        {
            return controlType != SkillControlType.SCT_None && !isOutOfRange && !(controlType == SkillControlType.SCT_Target && targetTrans == null);
        }
    }

    private void Awake()
    {
        uiSprite = base.gameObject.GetComponent<UISprite>();
        originalColor = uiSprite.color;
        uiCamera = ssGameWorld.Instance.uiCamera;
        sphereCollider = base.gameObject.GetComponent<SphereCollider>();
    }

    private void Start()
    {
        // Reference width 1136, so a 1136-pixel screen gives 1 and a 568-pixel screen gives 0.5.
        uiScale = Screen.width / 1136f;
        Camera curCamera = ssGameWorld.Instance.CurCamera;
        // Only the yaw of the camera's parent is kept, so camera pitch does not tilt the aim
        // directions.
        mainCameraTransform = curCamera.transform.parent;
        screenSpace = Quaternion.Euler(0f, mainCameraTransform.eulerAngles.y, 0f);
        screenForward = screenSpace * Vector3.forward;
        screenRight = screenSpace * Vector3.right;
        // The controller starts hidden, and activating it later runs OnEnable.
        base.gameObject.SetActive(false);
    }

    private Vector3 GetTouchPosition()
    {
        return GetTouchPositionHW();
    }

    /// <summary>
    /// Keeps the touch inside a circle of radius collider radius × uiScale around the button on
    /// screen. For example, with radius 50 and scale 1, a touch 80 px right of the button gives
    /// 6400 &gt; 2500, so it is pulled back to 50 px right and the sprite turns red.
    /// </summary>
    private void CorrectPos(ref Vector3 screenPos)
    {
        // Fetches the cached references again if the UI camera was not yet available in Awake.
        if (uiCamera == null)
        {
            uiCamera = ssGameWorld.Instance.uiCamera;
            sphereCollider = base.gameObject.GetComponent<SphereCollider>();
            uiSprite = base.gameObject.GetComponent<UISprite>();
        }
        Vector3 buttonScreenPos = uiCamera.WorldToScreenPoint(base.transform.position);
        Vector3 dragOffset = screenPos - buttonScreenPos;
        float sqrMagnitude = dragOffset.sqrMagnitude;
        // Both sides are squared, so no square root is needed for the range test.
        float maxSqrDistance = sphereCollider.radius * sphereCollider.radius * uiScale * uiScale;
        isOutOfRange = (sqrMagnitude > maxSqrDistance);
        if (isOutOfRange)
        {
            dragOffset.Normalize();
            dragOffset *= (sphereCollider.radius * uiScale);
            screenPos = buttonScreenPos + dragOffset;
            uiSprite.color = Color.red;
        }
        else
        {
            uiSprite.color = originalColor;
        }
    }

    /// <summary>
    /// Call this before use: SetToDefaultPlace reads releaser and its PlayerAttackController.
    /// </summary>
    public void Reset(Transform buttonTrans, SkillControlType type, Hero hero, int index)
    {
        base.transform.position = buttonTrans.position;
        controlType = type;
        releaser = hero;
        skillInfo = releaser.GetSkillInfo(index);
        if (skillInfo != null && skillInfo.SkillRangeParentName.Length > 0)
        {
            // Finds the named object under the hero and uses its SyncRelativeObject as the range
            // indicator that aiming moves.
            skillSocket = hero.transform.Search(skillInfo.SkillRangeParentName).GetComponent<SyncRelativeObject>();
        }
        SetToDefaultPlace();
    }

    /// <summary>
    /// Resets the state for each drag. The finger is chosen before originalTouchPos is read,
    /// because GetTouchPosition follows fingerId.
    /// </summary>
    private void OnEnable()
    {
        analogTrans.localPosition = Vector3.zero;
        isOutOfRange = false;
        GetAvailableFingerId();
        beginUpdate = false;
        originalTouchPos = GetTouchPosition();
        uiSprite.color = originalColor;
    }

    private void OnDisable()
    {
        // Forget the finger so the next enable picks a fresh one.
        fingerId = -1;
    }

    /// <summary>
    /// Chooses the last active touch in Input order that is not the joystick's. For example, with
    /// the joystick on finger 0 and another touch on finger 2, it picks 2; with only the joystick
    /// touching, it stays -1.
    /// </summary>
    private void GetAvailableFingerId()
    {
        Joystick joystick = ssGameWorld.Instance.GetJoystick();
        int lastFingerId = -1;
        if (joystick != null)
        {
            lastFingerId = joystick.lastFingerId;
        }
        fingerId = -1;
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
            {
                if (touch.fingerId != lastFingerId)
                {
                    fingerId = touch.fingerId;
                }
            }
        }
    }

    /// <summary>
    /// Returns the tracked finger's position when that touch is active and not the joystick's.
    /// Otherwise it adopts the last active non-joystick touch, as GetAvailableFingerId does, and
    /// returns its position; with no such touch it returns a zero vector and fingerId becomes -1. z
    /// is always 0.
    /// </summary>
    private Vector3 GetTouchPositionHW()
    {
        bool found = false;
        Vector3 result = default(Vector3);
        Joystick joystick = ssGameWorld.Instance.GetJoystick();
        int joystickFingerId = -1;
        if (joystick != null)
        {
            joystickFingerId = joystick.lastFingerId;
        }
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.fingerId == fingerId)
            {
                if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && touch.fingerId != joystickFingerId)
                {
                    found = true;
                    result.x = touch.position.x;
                    result.y = touch.position.y;
                }
                // Finger ids are unique within a frame, so the first match settles it.
                break;
            }
        }
        if (!found)
        {
            fingerId = -1;
            for (int j = 0; j < Input.touchCount; j++)
            {
                Touch touch2 = Input.GetTouch(j);
                if (touch2.phase != TouchPhase.Ended && touch2.phase != TouchPhase.Canceled)
                {
                    if (touch2.fingerId != joystickFingerId)
                    {
                        fingerId = touch2.fingerId;
                    }
                }
            }
            if (fingerId != -1)
            {
                for (int k = 0; k < Input.touchCount; k++)
                {
                    Touch touch3 = Input.GetTouch(k);
                    if (touch3.fingerId == fingerId)
                    {
                        result.x = touch3.position.x;
                        result.y = touch3.position.y;
                        break;
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Aiming uses the clamped position, so a drag past the ring aims as if it were on the ring's
    /// edge.
    /// </summary>
    public void Update()
    {
        Vector3 screenPos = GetTouchPosition();
        CorrectPos(ref screenPos);
        Vector3 position = uiCamera.ScreenToWorldPoint(screenPos);
        // Zeroing z keeps the knob in the UI plane.
        position.z = 0f;
        analogTrans.position = position;
        ControlSkillSocket(screenPos);
    }

    private void SetToOriginalPlace()
    {
        if (skillSocket != null)
        {
            skillSocket.SetToOriginal();
        }
    }

    /// <summary>
    /// Puts the socket back, takes its forward and position as the default aim, then picks a
    /// default target.
    /// </summary>
    private void SetToDefaultPlace()
    {
        Transform targetObj = releaser.GetComponent<PlayerAttackController>().targetObj;
        SetToOriginalPlace();
        if (skillSocket != null)
        {
            faceDir = skillSocket.transform.forward;
            worldPos = skillSocket.transform.position;
        }
        SetDefaultTarget();
    }

    /// <summary>
    /// Once the touch has moved past the threshold it keeps returning true until OnEnable clears
    /// beginUpdate.
    /// </summary>
    private bool NeedUpdate()
    {
        if (!beginUpdate)
        {
            Vector3 touchPosition = GetTouchPosition();
            if ((touchPosition - originalTouchPos).sqrMagnitude > (float)faultTolerantPicDis * (float)faultTolerantPicDis)
            {
                beginUpdate = true;
                return true;
            }
            return false;
        }
        return true;
    }

    private void UseDefaultData()
    {
        SetToOriginalPlace();
        if (skillSocket != null)
        {
            faceDir = skillSocket.transform.forward;
            worldPos = skillSocket.transform.position;
        }
        SetDefaultTarget();
    }

    /// <summary>
    /// Non-target skills just copy the attack controller's target. Target skills keep that target
    /// only while it is within SkillControlRange of the hero; otherwise they take the nearest live
    /// opponent inside that range.
    /// </summary>
    private void SetDefaultTarget()
    {
        if (controlType != SkillControlType.SCT_Target)
        {
            targetTrans = releaser.GetComponent<PlayerAttackController>().targetObj;
            return;
        }
        targetTrans = releaser.GetComponent<PlayerAttackController>().targetObj;
        if (targetTrans != null && (targetTrans.position - releaser.transform.position).magnitude > skillInfo.SkillControlRange)
        {
            targetTrans = null;
        }
        if (targetTrans == null)
        {
            // A hero on the Player layer searches the Enemies layer; any other hero searches the
            // Player layer.
            string layerName = "Player";
            if (releaser.gameObject.layer == LayerMask.NameToLayer("Player"))
            {
                layerName = "Enemies";
            }
            // The mask has only the chosen layer's bit set.
            Collider[] colliders = Physics.OverlapSphere(releaser.transform.position, skillInfo.SkillControlRange, 1 << LayerMask.NameToLayer(layerName));
            // Starting at range squared means only candidates strictly closer than the range can
            // win.
            float nearestSqrDistance = skillInfo.SkillControlRange * skillInfo.SkillControlRange;
            foreach (Collider candidate in colliders)
            {
                bool isLiveTarget = false;
                // A candidate counts when it has an AI in its children or a Hero on itself, and a
                // Health in its children that is not dead.
                AI ai = candidate.transform.GetComponentInChildren<AI>();
                Hero hero = candidate.transform.GetComponent<Hero>();
                if (ai != null || hero != null)
                {
                    Health health = candidate.transform.GetComponentInChildren<Health>();
                    if (health != null && !health.dead)
                    {
                        isLiveTarget = true;
                    }
                }
                if (isLiveTarget)
                {
                    Vector3 offset = candidate.transform.position - releaser.transform.position;
                    float sqrMagnitude = offset.sqrMagnitude;
                    if (sqrMagnitude < nearestSqrDistance)
                    {
                        targetTrans = candidate.transform;
                        nearestSqrDistance = sqrMagnitude;
                    }
                }
            }
        }
        // Only target skills reach here; the socket sits on the target, and faceDir points at it
        // without being normalized.
        if (targetTrans != null)
        {
            skillSocket.gameObject.SetActive(true);
            skillSocket.Position(targetTrans.position);
            faceDir = targetTrans.position - releaser.transform.position;
        }
        else
        {
            skillSocket.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// SCT_None leaves the socket and aim data untouched.
    /// </summary>
    private void ControlSkillSocket(Vector3 touchPos)
    {
        if (controlType == SkillControlType.SCT_Direction)
        {
            DirectionControl(touchPos);
        }
        else if (controlType == SkillControlType.SCT_Position)
        {
            PositionControl(touchPos);
        }
        else if (controlType == SkillControlType.SCT_Target)
        {
            TargetControl(touchPos);
        }
    }

    /// <summary>
    /// A normal battle with normal gameplay snaps to an opponent; any other battle or gameplay type
    /// aims freely.
    /// </summary>
    private void DirectionControl(Vector3 touchPos)
    {
        if (Singleton<BattleManager>.Instance.battleType != BattleType.BATTLE_NORMAL || ssGameWorld.Instance.gameplayType != GamePlayType.NORMAL)
        {
            DirectionControl_Free(touchPos);
        }
        else
        {
            DirectionControl_NormalBattle(touchPos);
        }
    }

    private void PositionControl(Vector3 touchPos)
    {
        if (Singleton<BattleManager>.Instance.battleType != BattleType.BATTLE_NORMAL || ssGameWorld.Instance.gameplayType != GamePlayType.NORMAL)
        {
            PositionControl_Free(touchPos);
        }
        else
        {
            PositionControl_NormalBattle(touchPos);
        }
    }

    /// <summary>
    /// The found target replaces targetTrans every frame; none found hides the socket and makes
    /// isValide false.
    /// </summary>
    private void TargetControl(Vector3 touchPos)
    {
        bool isAssist = Singleton<BattleManager>.Instance.battleType == BattleType.BATTLE_NORMAL && ssGameWorld.Instance.gameplayType == GamePlayType.NORMAL;
        Transform target = SearchNearestEnemyByTouchPos(touchPos, isAssist);
        if (target != null)
        {
            skillSocket.gameObject.SetActive(true);
            skillSocket.Position(target.position);
            targetTrans = target;
            faceDir = target.position - releaser.transform.position;
        }
        else
        {
            skillSocket.gameObject.SetActive(false);
            targetTrans = null;
        }
    }

    /// <summary>
    /// Maps the drag to the ground: screen x along screenRight, screen y along screenForward, and
    /// drag length over ring radius scales the search radius. For example, with range 6, ring 50 px
    /// and a 25 px drag upward, the aim point is 3 units in front of the hero. It returns the live
    /// opponent within range of the hero that lies nearest that point.
    /// </summary>
    private Transform SearchNearestEnemyByTouchPos(Vector3 touchPos, bool isAssist)
    {
        float searchRadius = skillInfo.SkillControlRange;
        // In assist mode, a skill with almost no range (below 0.1) searches 4 units instead.
        if (isAssist && searchRadius < 0.1f)
        {
            searchRadius = 4f;
        }
        Vector3 buttonScreenPos = uiCamera.WorldToScreenPoint(base.transform.position);
        Vector3 dragOffset = touchPos - buttonScreenPos;
        Vector3 dragDir = dragOffset.x * screenRight + dragOffset.y * screenForward;
        dragDir.Normalize();
        float ringRadius = sphereCollider.radius * uiScale;
        Vector3 aimOffset = dragDir * searchRadius * (dragOffset.magnitude / ringRadius);
        Vector3 aimPoint = releaser.transform.position + aimOffset;
        string layerName = "Player";
        if (releaser.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            layerName = "Enemies";
        }
        Collider[] colliders = Physics.OverlapSphere(releaser.transform.position, searchRadius, 1 << LayerMask.NameToLayer(layerName));
        Transform result = null;
        // The drag is clamped to the ring, so the aim point is within the radius of the hero, and
        // every candidate is within twice the radius of it; this start value lets nearly any
        // candidate qualify.
        float nearestSqrDistance = searchRadius * searchRadius * 4f;
        bool nearestIsHero = false;
        foreach (Collider candidate in colliders)
        {
            bool isLiveTarget = false;
            AI ai = candidate.transform.GetComponentInChildren<AI>();
            Hero hero = candidate.transform.GetComponent<Hero>();
            if (ai != null || hero != null)
            {
                Health health = candidate.transform.GetComponentInChildren<Health>();
                if (health != null && !health.dead)
                {
                    isLiveTarget = true;
                }
            }
            if (!isLiveTarget)
            {
                continue;
            }
            bool isHero = hero != null;
            // In assist mode heroes take priority. The first live hero replaces any non-hero
            // result whatever its distance; after that, non-heroes are skipped and heroes compete
            // by distance. For example, an AI 1 unit from the aim point loses to a hero 3 units
            // away.
            if (isAssist && !nearestIsHero && isHero)
            {
                result = candidate.transform;
                nearestSqrDistance = (candidate.transform.position - aimPoint).sqrMagnitude;
                nearestIsHero = true;
                continue;
            }
            if (isAssist && nearestIsHero && !isHero)
            {
                continue;
            }
            Vector3 offsetFromAimPoint = candidate.transform.position - aimPoint;
            float sqrMagnitude = offsetFromAimPoint.sqrMagnitude;
            if (sqrMagnitude < nearestSqrDistance)
            {
                result = candidate.transform;
                nearestSqrDistance = sqrMagnitude;
                nearestIsHero = (hero != null);
            }
        }
        return result;
    }

    private void DirectionControl_NormalBattle(Vector3 touchPos)
    {
        Transform target = SearchNearestEnemyByTouchPos(touchPos, true);
        if (target == null)
        {
            DirectionControl_Free(touchPos);
            return;
        }
        // y is zeroed so the socket turns only around the vertical axis.
        Vector3 direction = target.position - releaser.transform.position;
        direction.y = 0f;
        direction.Normalize();
        skillSocket.Rotate(direction);
        faceDir = direction;
    }

    /// <summary>
    /// A drag straight right aims along screenRight. A zero-length drag gives a zero direction,
    /// because Vector3.Normalize returns zero for very small vectors.
    /// </summary>
    private void DirectionControl_Free(Vector3 touchPos)
    {
        Vector3 buttonScreenPos = uiCamera.WorldToScreenPoint(base.transform.position);
        Vector3 dragOffset = touchPos - buttonScreenPos;
        Vector3 dragDir = dragOffset.x * screenRight + dragOffset.y * screenForward;
        dragDir.Normalize();
        skillSocket.Rotate(dragDir);
        faceDir = dragDir;
    }

    private void PositionControl_NormalBattle(Vector3 touchPos)
    {
        Transform target = SearchNearestEnemyByTouchPos(touchPos, true);
        if (target == null)
        {
            PositionControl_Free(touchPos);
            return;
        }
        Vector3 position = target.position;
        // The socket keeps its own height and takes only the target's horizontal position.
        position.y = skillSocket.transform.position.y;
        skillSocket.Position(position);
        faceDir = (target.position - releaser.transform.position).normalized;
        worldPos = skillSocket.transform.position;
    }

    private void PositionControl_Free(Vector3 touchPos)
    {
        Vector3 buttonScreenPos = uiCamera.WorldToScreenPoint(base.transform.position);
        Vector3 dragOffset = touchPos - buttonScreenPos;
        Vector3 dragDir = dragOffset.x * screenRight + dragOffset.y * screenForward;
        dragDir.Normalize();
        float ringRadius = sphereCollider.radius * uiScale;
        // Same scaling as the target search: with range 6 and a drag of half the ring, the socket
        // moves 3 units from its reference along the drag direction.
        Vector3 aimOffset = dragDir * skillInfo.SkillControlRange * (dragOffset.magnitude / ringRadius);
        skillSocket.PositionByRelative(aimOffset);
        faceDir = dragDir;
        worldPos = skillSocket.transform.position;
    }
}
