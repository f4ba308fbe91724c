using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tutorial ("新手引导") runner. It loads the GuidePhase prefab of a phase or branch, chains the
/// next phase that prefab names, saves a checkpoint phase on the server as the guide step
/// (CGManipulatePlayer type 16, mirrored by PlayerProfile.setGuideStep), runs the step callbacks
/// scene scripts register by phase name and step index, and owns the tutorial's widgets: the text
/// box, the hint (circle, hand and bubble), the screen mask and the goal panel. Taps on the hint go
/// to the phase's current step, taps on the mask or text box move its texts on.
/// </summary>
public class ssGuideMgr : MonoBehaviour
{
    public enum DelegateType
    {
        eDT_ShowHint,
        eDT_ClickHint,
        eDT_SpecialEvent,
    }

    /// <summary>Where the hint's text bubble sits; the same order as GuideHint.HintDir.</summary>
    public enum HintTextDirection
    {
        eHTD_None = 0,
        eHTD_TL,
        eHTD_TR,
        eHTD_BL,
        eHTD_BR,
    }

    public static ssGuideMgr Instance;

    /// <summary>Phase prefabs, one per GuidePhasesTypes or GuidePhaseBranchTypes name.</summary>
    public const string PhasePrefabPath = "GUI/Prefabs/Guide/";
    private const string ManagerPrefabPath = "GUI/Prefabs/GuideMgr";

    public GuideGoalContainer goalContainer;
    public UISprite spriteBgMask;           // full-screen mask; its collider keeps taps off the screen below
    public GameObject objTextBox;
    public UILabel labelText;
    public GameObject objTextMore;          // shown while more texts follow
    public GameObject objHintCircle;        // sits over the widget to tap
    public GuideHint guideHint;
    public HintClickAnimation clickAnim;
    public GuideMoveTouch moveTouch;
    public Camera cameraMenuPopup;
    public float maskAlpha = 0.5f;

    private GuidePhase currentPhase;
    private string currentPhaseName;
    private Dictionary<string, GuideDelegate> stepCallbacks = new Dictionary<string, GuideDelegate>();
    private int pendingCheckPoint = -1;
    private bool heroSkillLockedForAI;

    public bool IsHeroSkillLockedForAI { get { return heroSkillLockedForAI; } }

    /// <summary>The last finished phase: the guide step the server keeps.</summary>
    public GuidePhasesTypes FinishedPhase
    {
        get { return (GuidePhasesTypes)Singleton<PlayerProfile>.Instance.getGuideStep(); }
    }

    /// <summary>Creates the manager from its prefab; it lives for the whole run.</summary>
    public static ssGuideMgr Create()
    {
        if (Instance != null)
            return Instance;
        GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(ManagerPrefabPath)) as GameObject;
        obj.name = "GuideMgr";
        return obj.GetComponent<ssGuideMgr>();
    }

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
        UIEventListener.Get(objHintCircle).onClick = OnHintClick;
        UIEventListener.Get(objHintCircle).onPress = OnHintPress;
        UIEventListener.Get(spriteBgMask.gameObject).onClick = OnMaskClick;
        UIEventListener.Get(objTextBox).onClick = OnMaskClick;
        hideAll();
        goalContainer.hideAll();
    }

    void OnDestroy()
    {
        if (Instance == this)
            Instance = null;
    }

    //------------------------------------------------------ phases

    public void TriggerGuidePhase(GuidePhasesTypes phase)
    {
        LoadPhase(phase.ToString());
    }

    public void TriggerGuidePhaseBranch(GuidePhaseBranchTypes branch)
    {
        LoadPhase(branch.ToString());
    }

    private void LoadPhase(string phaseName)
    {
        DestroyPhase();
        UnityEngine.Object prefab = Resources.Load(PhasePrefabPath + phaseName);
        if (prefab == null)
        {
            Logger.LogError("Guide phase not found: " + phaseName);
            return;
        }
        GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
        obj.name = phaseName;
        obj.transform.parent = transform;
        currentPhaseName = phaseName;
        currentPhase = obj.GetComponent<GuidePhase>();
        if (string.IsNullOrEmpty(currentPhase.phaseTypeStr))
            currentPhase.phaseTypeStr = phaseName;
        showBgMask(true);
    }

    public GuidePhase getCurrentPhase()
    {
        return currentPhase;
    }

    public GuideStep getCurrentStep()
    {
        return currentPhase != null ? currentPhase.Step : null;
    }

    public void DestroyPhase()
    {
        if (currentPhase != null)
            Destroy(currentPhase.gameObject);
        currentPhase = null;
        currentPhaseName = null;
    }

    /// <summary>
    /// Called by the phase once its last step is done: saves it if it is a checkpoint, then starts
    /// the phase or branch it names next.
    /// </summary>
    public void currentPhaseFinished()
    {
        GuidePhase phase = currentPhase;
        string phaseName = currentPhaseName;
        hideAll();
        DestroyPhase();
        if (phase == null)
            return;

        if (phase.checkPoint && Enum.IsDefined(typeof(GuidePhasesTypes), phaseName))
            SaveCheckPoint((GuidePhasesTypes)Enum.Parse(typeof(GuidePhasesTypes), phaseName));

        if (!string.IsNullOrEmpty(phase.nextPhaseStr))
            TriggerGuidePhase((GuidePhasesTypes)Enum.Parse(typeof(GuidePhasesTypes), phase.nextPhaseStr));
        else if (!string.IsNullOrEmpty(phase.nextPhaseBranchStr))
            TriggerGuidePhaseBranch((GuidePhaseBranchTypes)Enum.Parse(typeof(GuidePhaseBranchTypes), phase.nextPhaseBranchStr));
    }

    private void SaveCheckPoint(GuidePhasesTypes phase)
    {
        // Progress only moves forward.
        if ((uint)phase <= Singleton<PlayerProfile>.Instance.getGuideStep())
            return;
        CGManipulatePlayer request = new CGManipulatePlayer();
        request.SetType((int)USE_TYPE.SET_NEW_GUIDE_STEP);
        request.SetCount((int)phase);
        pendingCheckPoint = (int)phase;
        NetManager.GetMe().SendCSPacket(request, saveCheckPointCallback);
    }

    /// <summary>The server kept the checkpoint: the local guide step follows it.</summary>
    public void saveCheckPointCallback(CSMsgResult result, Packet msg)
    {
        if (result != CSMsgResult.NoError)
        {
            Logger.LogError("Save guide checkpoint failed: " + result);
            return;
        }
        if (pendingCheckPoint >= 0)
        {
            Singleton<PlayerProfile>.Instance.setGuideStep((uint)pendingCheckPoint);
            pendingCheckPoint = -1;
        }
    }

    //------------------------------------------------------ step callbacks

    private static string CallbackKey(DelegateType type, string phaseName, int step)
    {
        return type + ":" + phaseName + ":" + step;
    }

    public void registerStepCallback(DelegateType type, string phaseName, int step, GuideDelegate callback)
    {
        stepCallbacks[CallbackKey(type, phaseName, step)] = callback;
    }

    public void unregisterStepCallback(DelegateType type, string phaseName, int step)
    {
        stepCallbacks.Remove(CallbackKey(type, phaseName, step));
    }

    /// <summary>Runs the callback registered for the current phase and step; false when there is none.</summary>
    public bool triggerCurrentStepCallback(DelegateType type)
    {
        if (currentPhase == null)
            return false;
        GuideDelegate callback;
        if (!stepCallbacks.TryGetValue(CallbackKey(type, currentPhaseName, currentPhase.StepIndex), out callback) || callback == null)
            return false;
        callback();
        return true;
    }

    //------------------------------------------------------ widgets

    public void showText(string text, bool hasMore, AudioClip clip)
    {
        bool show = !string.IsNullOrEmpty(text);
        objTextBox.SetActive(show);
        labelText.text = text;
        objTextMore.SetActive(show && hasMore);
        if (clip != null)
            ssAudioManager.PlayUniqueSound(clip);
    }

    public void showHintText(HintTextDirection dir, string text, AudioClip clip)
    {
        guideHint.gameObject.SetActive(true);
        guideHint.showAs((GuideHint.HintDir)dir, text);
        if (clip != null)
            ssAudioManager.PlayUniqueSound(clip);
    }

    /// <summary>Puts the hint over the object at the scene path and returns that object.</summary>
    public GameObject showHintWithObjPath(string scenePath)
    {
        GameObject target = GameObject.Find(scenePath);
        if (target == null)
        {
            Logger.LogError("Guide target not found: " + scenePath);
            return null;
        }
        objHintCircle.transform.position = target.transform.position;
        objHintCircle.SetActive(true);
        clickAnim.gameObject.SetActive(true);
        clickAnim.PlayAnim();
        return target;
    }

    public void showMoveHint(Vector3 posFrom, Vector3 posTo, float timeLength)
    {
        moveTouch.ShowMoveHint(posFrom, posTo, timeLength);
    }

    public void hideHintTouch()
    {
        objHintCircle.SetActive(false);
        clickAnim.gameObject.SetActive(false);
        guideHint.showAs(GuideHint.HintDir.eHD_None, string.Empty);
        guideHint.gameObject.SetActive(false);
    }

    public void hideAll()
    {
        showText(string.Empty, false, null);
        hideHintTouch();
        moveTouch.HideMoveHint();
        showBgMask(false);
    }

    /// <summary>Dark mask while the step waits or talks, clear (still blocking) while it hints.</summary>
    public void changeMaskToShow(bool show)
    {
        spriteBgMask.alpha = show ? maskAlpha : 0f;
    }

    public void showBgMask(bool show)
    {
        spriteBgMask.gameObject.SetActive(show);
    }

    public void SetCameraEnable_MenuPopup(bool enable)
    {
        cameraMenuPopup.enabled = enable;
    }

    public void LockHeroSkillForAI(bool locked)
    {
        heroSkillLockedForAI = locked;
    }

    //------------------------------------------------------ hero equipment guide

    /// <summary>Every equipment slot holds owned gear, so the hero can advance a grade.</summary>
    public bool HeroEquipAllReady(HeroProfile hero)
    {
        return GetGuideGainEquipSlotIndexByHeroProfile(hero) == -1;
    }

    /// <summary>The 0-based index of the first slot without owned gear, or -1.</summary>
    public int GetGuideGainEquipSlotIndexByHeroProfile(HeroProfile hero)
    {
        for (int i = 1; i <= ProfileConst.MAX_EQUIP_SLOT_NUM; ++i)
        {
            EquipProfile equip = hero.getEquipProf(i);
            if (equip == null || !equip.owned)
                return i - 1;
        }
        return -1;
    }

    /// <summary>The advance-or-gain-equipment hint is shown three times; this saves the next one as seen.</summary>
    public void SaveGuideHeroEquipUI_AdvanceOrGainEquipWay()
    {
        UnforceGuideTypes[] steps = { UnforceGuideTypes.eUGT_HeroEquipUI_AdvanceOrGainEquip1,
            UnforceGuideTypes.eUGT_HeroEquipUI_AdvanceOrGainEquip2, UnforceGuideTypes.eUGT_HeroEquipUI_AdvanceOrGainEquip3 };
        foreach (UnforceGuideTypes step in steps)
        {
            if (!Singleton<ProfileHelper>.Instance.IsUnforceGuideStepUnlocked(step))
            {
                Singleton<ProfileHelper>.Instance.SaveUnforceGuideStep(step);
                return;
            }
        }
    }

    //------------------------------------------------------ taps

    private void OnHintClick(GameObject go)
    {
        if (currentPhase != null)
            currentPhase.hintClicked();
    }

    private void OnHintPress(GameObject go, bool pressed)
    {
        if (currentPhase != null && pressed)
            currentPhase.hintPressed();
    }

    private void OnMaskClick(GameObject go)
    {
        if (currentPhase == null)
            return;
        if (currentPhase.CanTriggerNext())
            currentPhase.hintClicked();
        else
            currentPhase.toNext();
    }
}
